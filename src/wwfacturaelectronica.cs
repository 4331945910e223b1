/*
 * Declares the instance state of the wwfacturaelectronica page class, which derives from
 * GXDataArea and implements IRequiresSessionState, the ASP.NET marker that makes the runtime load
 * read-write session state for the request. The fields form families tied together by name and
 * type. A-prefixed row values come with n-prefixed bool companions, and the H001F3, H001F4, H001F5
 * and H001F6 arrays have element types that match the scalar fields of the same name. AV-prefixed
 * page variables often share a name with a row value. Per-control settings are grouped by control
 * prefix: internal names, enabled and visible settings, tooltips and click scripts.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.WebControls;
using System;

namespace GeneXus.Programs
{
    public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Page-level counters and flags stored as short, so each holds only -32768 to 32767. A
        /// larger int has to be cast to fit, and in an unchecked context (short)40000 becomes
        /// -25536.
        /// </summary>
        private short nGotPars;
        private short GxWebError;
        private short nRC_Grid;
        private short initialized;
        private short gxajaxcallmode;
        /// <summary>
        /// AV14FEIDDocTipoCFE is a short, the same width as A4FEIDDocTipoCFE and the
        /// H001F3_A4FEIDDocTipoCFE and H001F4_A4FEIDDocTipoCFE buffers. A value copied between any
        /// of them needs no conversion.
        /// </summary>
        private short AV14FEIDDocTipoCFE;
        /// <summary>
        /// AV56FERespuestaConfirmada is a short, but A384FERespuestaConfirmada and its H001F3 and
        /// H001F4 buffers are bool. C# has no conversion, implicit or cast, between short and bool,
        /// so moving a value across must be done with an explicit comparison or condition.
        /// </summary>
        private short AV56FERespuestaConfirmada;
        /// <summary>
        /// AV42SucursalCodDgiSuc is a short, the same type as H001F2_A320SucursalCodDgiSuc and
        /// A21FEEMICdgDGISucur, so it compares with either without widening.
        /// </summary>
        private short AV42SucursalCodDgiSuc;
        private short AV106TipoDocumento;
        private short GRID_nEOF;
        /// <summary>
        /// The page size is a short, so it cannot exceed 32767, while the record-position fields
        /// declared below are int.
        /// </summary>
        private short subGrid_Rows;
        private short wbEnd;
        private short wbStart;
        /// <summary>
        /// Current-row values. Each A field here pairs by number with an n field further down, such
        /// as A4FEIDDocTipoCFE with n4FEIDDocTipoCFE. In the GeneXus layout the n flag marks a null
        /// column, so a short holding 0 cannot by itself be read as either a real 0 or a null.
        /// </summary>
        private short A4FEIDDocTipoCFE;
        /// <summary>
        /// A224FECabAptaResumen and A225FECabSuperaTope are shorts rather than bools, so they can
        /// carry more than two values. Each has its own n flag, n224FECabAptaResumen and
        /// n225FECabSuperaTope.
        /// </summary>
        private short A224FECabAptaResumen;
        private short A225FECabSuperaTope;
        private short nDonePA;
        private short gxcookieaux;
        private short A310FEFacturaEsExterna;
        private short A21FEEMICdgDGISucur;
        /// <summary>
        /// A519FEIDDOCIndCobPropia and A518FEIDDOCIndPagCta3ros are shorts, while the page variable
        /// AV104FEIDDOCIndCobPropia is a bool. Going from one to the other needs a comparison such
        /// as value != 0, because a cast between short and bool does not compile.
        /// </summary>
        private short A519FEIDDOCIndCobPropia;
        private short A518FEIDDOCIndPagCta3ros;
        private short AV73filas;
        private short AV75filasX;
        private short AV65CompExt;
        private short AV137GXLvl414;
        /// <summary>
        /// A487CFERecTipoCFE is a short like A4FEIDDocTipoCFE, so the two type codes share the same
        /// range. Like every H001F6 column, it has no n flag.
        /// </summary>
        private short A487CFERecTipoCFE;
        private short AV114conteo;
        /// <summary>
        /// GXt_int4 is a short and GXt_int3 is a long. A value held in GXt_int3 above 32767 does
        /// not fit GXt_int4 without a narrowing cast.
        /// </summary>
        private short GXt_int4;
        /// <summary>
        /// Grid style and behaviour settings are all short. The colour settings
        /// subGrid_Titlebackcolor, subGrid_Allbackcolor, subGrid_Selectioncolor,
        /// subGrid_Hoveringcolor and subGrid_Backcolor are int, so a value such as 16777215 fits
        /// them but could not be held in one of these shorts.
        /// </summary>
        private short subGrid_Backcolorstyle;
        private short subGrid_Titlebackstyle;
        private short subGrid_Allowselection;
        private short subGrid_Allowhovering;
        private short subGrid_Allowcollapsing;
        private short subGrid_Collapsed;
        private short nGXWrapped;
        private short subGrid_Backstyle;
        /// <summary>
        /// AV16FEIDDocNro is an int like A6FEIDDocNro and its buffers, whereas A478CFERecNro is a
        /// long. A number from that long column above 2147483647 would overflow if stored in either
        /// int field.
        /// </summary>
        private int AV16FEIDDocNro;
        /// <summary>
        /// Record-position counters for the grid, all int. Positions and counts past 2147483647
        /// cannot be represented here.
        /// </summary>
        private int GRID_nFirstRecordOnPage;
        private int A6FEIDDocNro;
        private int gxdynajaxindex;
        private int subGrid_Islastpage;
        private int GRID_nCurrentRecord;
        private int GRID_nGridOutOfScope;
        private int GRID_nRecordCount;
        private int AV11GridPageCount;
        /// <summary>
        /// Enabled and visible settings are separate int fields per control, so disabling a column
        /// and hiding it are independent. For example, edtavEliminar has both next to each other,
        /// while edtavGeneracontradocumento_Enabled is here and its _Visible field comes further
        /// down with the other late-declared visibility settings.
        /// </summary>
        private int edtavGeneracontradocumento_Enabled;
        private int edtavGenerarcfe_Enabled;
        private int edtavGenerarsobre_Enabled;
        private int edtavCferecestado_Visible;
        private int GX_I;
        private int subGrid_Titlebackcolor;
        private int subGrid_Allbackcolor;
        private int subGrid_Selectioncolor;
        private int subGrid_Hoveringcolor;
        private int idxLst;
        private int subGrid_Backcolor;
        private int edtavWarning_Enabled;
        private int edtavWarning_Visible;
        private int edtavConsultarenvio_Enabled;
        private int edtavEnviarcorreo_Enabled;
        private int edtavDisplay_Enabled;
        private int edtavDisplay_Visible;
        private int edtavEliminar_Enabled;
        private int edtavEliminar_Visible;
        private int edtavDownload_Enabled;
        private int edtavDownload_Visible;
        private int edtavFetotmntpagar_Enabled;
        private int edtavFetotmntpagar_Visible;
        private int edtavCferecestado_Enabled;
        private int edtavDownloadsobre_Enabled;
        private int edtavDownloadsobre_Visible;
        private int edtavDownloadackcfe_Enabled;
        private int edtavDownloadackcfe_Visible;
        private int edtavDownloadacksobre_Enabled;
        private int edtavDownloadacksobre_Visible;
        private int edtavDownloadsobreee_Enabled;
        private int edtavDownloadsobreee_Visible;
        private int edtavDownloadsobreeeackcfe_Enabled;
        private int edtavDownloadsobreeeackcfe_Visible;
        private int edtavDownloadsobreeeacksobre_Enabled;
        private int edtavDownloadsobreeeacksobre_Visible;
        private int edtavSincronizar_Enabled;
        private int edtavSubfefacturaidunico_Enabled;
        private int edtavSubfefacturaidunico_Visible;
        private int edtavEnviarpdf_Enabled;
        private int edtavEnviarpdf_Visible;
        /// <summary>
        /// Only these five buttons have a _Visible field, and no button has an _Enabled one.
        /// bttBtngenerarsobres2, bttButton2, bttButton3 and bttBtnlistarlineasdetalle have internal
        /// names and click scripts but no visibility setting.
        /// </summary>
        private int bttBtnfirmarcomprobante_Visible;
        private int bttBtngenerarsobres_Visible;
        private int bttBtnconsultarcomprobante_Visible;
        private int bttBtnaceptatodosloscomprobantes_Visible;
        private int bttBtnacepcomprobantessinerror_Visible;
        private int edtavEnviarcorreo_Visible;
        private int edtavConsultarenvio_Visible;
        private int edtavGenerarcfe_Visible;
        private int edtavGenerarsobre_Visible;
        private int edtavGeneracontradocumento_Visible;
        /// <summary>
        /// Visibility for a label, four edtFE row columns and tblTable7. None of these edtFE
        /// columns has a matching _Enabled field.
        /// </summary>
        private int lblTextyarespondida_Visible;
        private int edtFEEMIRUCEmisor_Visible;
        private int edtFEEMIRznSoc_Visible;
        private int edtFERECDocRecep_Visible;
        private int edtFERECRznSocRecep_Visible;
        private int tblTable7_Visible;
        private int edtavSincronizar_Visible;
        /// <summary>
        /// AV80FECabIdFiltro is a long, the same width as A3FECabId and its H001F3 and H001F4
        /// buffers, so any stored id fits it without truncation.
        /// </summary>
        private long AV80FECabIdFiltro;
        /// <summary>
        /// AV31empresaID, A1EmpresaId and the EmpresaId buffers in H001F2, H001F3, H001F4 and
        /// H001F6 are all long. A1EmpresaId has no n flag, either as a scalar or in any buffer.
        /// </summary>
        private long AV31empresaID;
        private long A1EmpresaId;
        private long A3FECabId;
        private long A14FEEMIRUCEmisor;
        private long A157SobreId;
        private long A236SobreEEId;
        private long AV22sobreId;
        private long A478CFERecNro;
        private long A479CFERecRUCEmisor;
        private long GXt_int3;
        /// <summary>
        /// Money amounts are decimal, which keeps base-10 digits exactly, so 0.1 + 0.2 gives 0.3
        /// here, unlike with double. The page variable AV102FETOTMntPagar has the same type as
        /// A55FETOTMntPagar.
        /// </summary>
        private decimal A49FETOTMntTotRetenido;
        private decimal AV102FETOTMntPagar;
        private decimal A55FETOTMntPagar;
        private decimal A48FETOTMntTotal;
        private decimal A484CFERecTotalRetenido;
        private decimal A483CFERecMontoTotal;
        private string gxfirstwebparm;
        private string gxfirstwebparm_bkp;
        /// <summary>
        /// Tooltip text is held only for some controls. Besides these, edtavEliminar_Tooltiptext,
        /// edtavEnviarcorreo_Tooltiptext and imgImage2_Tooltiptext are declared further down.
        /// </summary>
        private string edtavGeneracontradocumento_Tooltiptext;
        private string edtavGenerarsobre_Tooltiptext;
        private string edtavGenerarcfe_Tooltiptext;
        private string edtavDisplay_Tooltiptext;
        private string edtavDownload_Tooltiptext;
        private string edtavEnviarpdf_Tooltiptext;
        private string edtavImprimir_Tooltiptext;
        private string edtavDownloadsobreee_Tooltiptext;
        private string edtavDownloadsobre_Tooltiptext;
        private string sDynURL;
        private string FormProcess;
        /// <summary>
        /// The invoice state is held as text. AV18FECabEstadoFactura, AV28outFECabEstadoFactura and
        /// A103FECabEstadoFactura are all strings, and two comboboxes carry the name:
        /// cmbavFecabestadofactura and cmbFECabEstadoFactura.
        /// </summary>
        private string AV18FECabEstadoFactura;
        private string AV74SoloConError;
        private string AV57FEEstadoEntreEmpresas;
        private string AV117Pgmname;
        private string GX_FocusControl;
        private string sPrefix;
        private string sEvt;
        private string EvtGridId;
        private string EvtRowId;
        private string sEvtType;
        /// <summary>
        /// Internal control names, one string per control. The chk, cmb, dyn and edt prefixes line
        /// up with the GXCheckbox and GXCombobox fields declared below; for example,
        /// chkavError_Internalname goes with the chkavError checkbox.
        /// </summary>
        private string edtFEHash_Internalname;
        private string edtavWarning_Internalname;
        private string chkFEFacturaEnUso_Internalname;
        private string edtavConsultarenvio_Internalname;
        private string edtFEError_Internalname;
        private string chkavError_Internalname;
        private string edtavEnviarcorreo_Internalname;
        private string edtavImprimir_Internalname;
        private string edtavDisplay_Internalname;
        private string edtavEliminar_Internalname;
        private string edtavGeneracontradocumento_Internalname;
        private string chkFERespuestaConfirmada_Internalname;
        private string edtavGenerarcfe_Internalname;
        private string edtavGenerarsobre_Internalname;
        private string edtavDownload_Internalname;
        private string edtEmpresaId_Internalname;
        private string edtFECabId_Internalname;
        private string cmbFEIDDocTipoCFE_Internalname;
        private string edtFEIDDocNro_Internalname;
        private string edtFEIDDocSerie_Internalname;
        private string edtFEIDDocFchEmis_Internalname;
        private string edtFEEMIRUCEmisor_Internalname;
        private string edtFEEMIRznSoc_Internalname;
        private string edtFERECDocRecep_Internalname;
        private string edtFERECRznSocRecep_Internalname;
        private string edtFETOTTpoMoneda_Internalname;
        private string edtavFetotmntpagar_Internalname;
        private string edtFETOTMntPagar_Internalname;
        private string cmbFECabEstadoFactura_Internalname;
        private string edtavCferecestado_Internalname;
        private string cmbFEEstadoEntreEmpresas_Internalname;
        private string edtFECabAptaResumen_Internalname;
        private string edtSobreId_Internalname;
        private string edtavDownloadsobre_Internalname;
        private string edtavDownloadackcfe_Internalname;
        private string edtavDownloadacksobre_Internalname;
        private string edtSobreEEId_Internalname;
        private string edtavDownloadsobreee_Internalname;
        private string edtavDownloadsobreeeackcfe_Internalname;
        private string edtavDownloadsobreeeacksobre_Internalname;
        private string edtFEFacturaIdUnico_Internalname;
        private string chkFECabSuperaTope_Internalname;
        private string edtavSincronizar_Internalname;
        private string edtFEFechaAlta_Internalname;
        private string chkavChfeuso_Internalname;
        private string edtavSubfefacturaidunico_Internalname;
        private string edtavEnviarpdf_Internalname;
        /// <summary>
        /// Row-level text states with their own n flags, n103FECabEstadoFactura and
        /// n232FEEstadoEntreEmpresas. An empty string and a null column therefore stay
        /// distinguishable.
        /// </summary>
        private string A103FECabEstadoFactura;
        private string A232FEEstadoEntreEmpresas;
        private string GXKey;
        private string chkavSoloconerror_Internalname;
        private string GXCCtl;
        private string cmbavFeiddoctipocfe_Internalname;
        private string gxwrpcisep;
        private string scmdbuf;
        private string cmbavComprobantesexternos_Internalname;
        private string edtavFeiddocnro_Internalname;
        private string edtavFeiddocserie_Internalname;
        private string edtavFefechaaltaini_Internalname;
        private string edtavFefechaaltafin_Internalname;
        private string cmbavFerespuestaconfirmada_Internalname;
        private string edtavFefecharesumenini_Internalname;
        private string edtavFefecharesumenfin_Internalname;
        private string edtavFeemirznsoc_Internalname;
        private string edtavFerecdocrecep_Internalname;
        private string edtavFerecrznsocrecep_Internalname;
        private string dynavSucursalcoddgisuc_Internalname;
        private string edtavFefacturaidunico_Internalname;
        private string edtavFeadenda_Internalname;
        private string cmbavFecabestadofactura_Internalname;
        private string cmbavFeestadoentreempresas_Internalname;
        private string edtavFecabidfiltro_Internalname;
        private string cmbavTipodocumento_Internalname;
        private string edtavFilas_Internalname;
        private string edtavTo_Internalname;
        private string bttBtnfirmarcomprobante_Internalname;
        private string AV66FechaTxt;
        private string bttBtngenerarsobres_Internalname;
        private string bttBtnconsultarcomprobante_Internalname;
        private string bttBtnaceptatodosloscomprobantes_Internalname;
        private string bttBtnacepcomprobantessinerror_Internalname;
        private string imgImage2_Tooltiptext;
        private string imgImage2_Internalname;
        private string lblTextyarespondida_Internalname;
        private string tblTable7_Internalname;
        private string AV28outFECabEstadoFactura;
        private string edtavEliminar_Tooltiptext;
        private string edtavEnviarcorreo_Tooltiptext;
        private string edtavImprimir_Linktarget;
        private string edtavImprimir_Link;
        /// <summary>
        /// AV76nompdf is the only array among the AV page variables, so it can hold several names
        /// at once where every other AV string holds one.
        /// </summary>
        private string[] AV76nompdf;
        private string AV105InformeDGI;
        /// <summary>
        /// GXt_char1 and GXt_char5 are plain strings and belong with GXt_int3, GXt_int4 and
        /// GXt_dtime2, a set of numbered fields each of a different type.
        /// </summary>
        private string GXt_char1;
        private string GXt_char5;
        private string sStyleString;
        private string tblTable_Internalname;
        private string ClassString;
        private string StyleString;
        private string lblTitletext_Internalname;
        /// <summary>
        /// Click-script strings, one per clickable control. They pair with the _Internalname field
        /// of the same control prefix, as lblTitletext_Internalname does with
        /// lblTitletext_Jsonclick.
        /// </summary>
        private string lblTitletext_Jsonclick;
        private string subGrid_Internalname;
        private string subGrid_Class;
        private string subGrid_Linesclass;
        private string tblTable1_Internalname;
        private string lblFiltertextfeiddoctipocfe_Internalname;
        private string lblFiltertextfeiddoctipocfe_Jsonclick;
        private string TempTags;
        private string cmbavFeiddoctipocfe_Jsonclick;
        private string lblFiltertextfeiddocnro_Internalname;
        private string lblFiltertextfeiddocnro_Jsonclick;
        private string lblFiltertextfeiddoctipocfe2_Internalname;
        private string lblFiltertextfeiddoctipocfe2_Jsonclick;
        private string lblFiltertextfeiddocnro2_Internalname;
        private string lblFiltertextfeiddocnro2_Jsonclick;
        private string lblFiltertextfeiddoctipocfe9_Internalname;
        private string lblFiltertextfeiddoctipocfe9_Jsonclick;
        private string lblFiltertextfeiddoctipocfe6_Internalname;
        private string lblFiltertextfeiddoctipocfe6_Jsonclick;
        private string edtavFeemirznsoc_Jsonclick;
        private string lblFiltertextfeiddoctipocfe7_Internalname;
        private string lblFiltertextfeiddoctipocfe7_Jsonclick;
        private string edtavFerecdocrecep_Jsonclick;
        private string lblFiltertextfeiddoctipocfe3_Internalname;
        private string lblFiltertextfeiddoctipocfe3_Jsonclick;
        private string edtavFerecrznsocrecep_Jsonclick;
        private string lblFiltertextfeiddoctipocfe4_Internalname;
        private string lblFiltertextfeiddoctipocfe4_Jsonclick;
        private string dynavSucursalcoddgisuc_Jsonclick;
        private string lblFiltertextfeiddoctipocfe5_Internalname;
        private string lblFiltertextfeiddoctipocfe5_Jsonclick;
        private string edtavFefacturaidunico_Jsonclick;
        private string lblFiltertextfeiddoctipocfe8_Internalname;
        private string lblFiltertextfeiddoctipocfe8_Jsonclick;
        private string edtavFeadenda_Jsonclick;
        private string lblFiltertextfecabestadofactura4_Internalname;
        private string lblFiltertextfecabestadofactura4_Jsonclick;
        private string cmbavFecabestadofactura_Jsonclick;
        private string imgImage1_Internalname;
        private string imgImage1_Jsonclick;
        private string lblFiltertextfecabestadofactura2_Internalname;
        private string lblFiltertextfecabestadofactura2_Jsonclick;
        private string cmbavFeestadoentreempresas_Jsonclick;
        private string lblFiltertextfecabestadofactura5_Internalname;
        private string lblFiltertextfecabestadofactura5_Jsonclick;
        private string edtavFecabidfiltro_Jsonclick;
        private string cmbavTipodocumento_Jsonclick;
        private string lblFiltertextfecabestadofactura3_Internalname;
        private string lblFiltertextfecabestadofactura3_Jsonclick;
        private string edtavFilas_Jsonclick;
        private string bttBtngenerarsobres2_Internalname;
        private string bttBtngenerarsobres2_Jsonclick;
        private string bttBtngenerarsobres_Jsonclick;
        private string bttBtnconsultarcomprobante_Jsonclick;
        private string bttBtnfirmarcomprobante_Jsonclick;
        private string bttBtnaceptatodosloscomprobantes_Jsonclick;
        private string bttBtnacepcomprobantessinerror_Jsonclick;
        private string imgExport_Internalname;
        private string imgExport_Jsonclick;
        private string bttButton2_Internalname;
        private string bttButton2_Jsonclick;
        private string bttButton3_Internalname;
        private string bttButton3_Jsonclick;
        private string bttBtnlistarlineasdetalle_Internalname;
        private string bttBtnlistarlineasdetalle_Jsonclick;
        private string imgImage2_Jsonclick;
        private string edtavTo_Jsonclick;
        private string tblTable5_Internalname;
        private string edtavFefecharesumenini_Jsonclick;
        private string edtavFefecharesumenfin_Jsonclick;
        private string tblTable4_Internalname;
        private string cmbavComprobantesexternos_Jsonclick;
        private string lblTextyarespondida_Jsonclick;
        private string cmbavFerespuestaconfirmada_Jsonclick;
        private string tblTable3_Internalname;
        private string edtavFefechaaltaini_Jsonclick;
        private string edtavFefechaaltafin_Jsonclick;
        private string tblTable2_Internalname;
        private string edtavFeiddocnro_Jsonclick;
        private string lblFiltertextfeiddocserie_Internalname;
        private string lblFiltertextfeiddocserie_Jsonclick;
        private string edtavFeiddocserie_Jsonclick;
        private string ROClassString;
        private string edtFEHash_Jsonclick;
        private string edtavWarning_Jsonclick;
        private string edtavConsultarenvio_Jsonclick;
        private string edtFEError_Jsonclick;
        private string edtavEnviarcorreo_Jsonclick;
        private string edtavDisplay_Jsonclick;
        private string edtavEliminar_Jsonclick;
        private string edtavGeneracontradocumento_Jsonclick;
        private string edtavGenerarcfe_Jsonclick;
        private string edtavGenerarsobre_Jsonclick;
        private string edtavDownload_Jsonclick;
        private string edtEmpresaId_Jsonclick;
        private string edtFECabId_Jsonclick;
        private string cmbFEIDDocTipoCFE_Jsonclick;
        private string edtFEIDDocNro_Jsonclick;
        private string edtFEIDDocSerie_Jsonclick;
        private string edtFEIDDocFchEmis_Jsonclick;
        private string edtFEEMIRUCEmisor_Jsonclick;
        private string edtFEEMIRznSoc_Jsonclick;
        private string edtFERECDocRecep_Jsonclick;
        private string edtFERECRznSocRecep_Jsonclick;
        private string edtFETOTTpoMoneda_Jsonclick;
        private string edtavFetotmntpagar_Jsonclick;
        private string edtFETOTMntPagar_Jsonclick;
        private string cmbFECabEstadoFactura_Jsonclick;
        private string edtavCferecestado_Jsonclick;
        private string cmbFEEstadoEntreEmpresas_Jsonclick;
        private string edtFECabAptaResumen_Jsonclick;
        private string edtSobreId_Jsonclick;
        private string edtavDownloadsobre_Jsonclick;
        private string edtavDownloadackcfe_Jsonclick;
        private string edtavDownloadacksobre_Jsonclick;
        private string edtSobreEEId_Jsonclick;
        private string edtavDownloadsobreee_Jsonclick;
        private string edtavDownloadsobreeeackcfe_Jsonclick;
        private string edtavDownloadsobreeeacksobre_Jsonclick;
        private string edtFEFacturaIdUnico_Jsonclick;
        private string edtavSincronizar_Jsonclick;
        private string edtFEFechaAlta_Jsonclick;
        private string edtavSubfefacturaidunico_Jsonclick;
        private string edtavEnviarpdf_Jsonclick;
        /// <summary>
        /// A199SobreConsultaFechaHora has no n flag, either here or in the H001F3 and H001F4
        /// buffers, so its value is held with no null companion.
        /// </summary>
        private DateTime A199SobreConsultaFechaHora;
        private DateTime GXt_dtime2;
        /// <summary>
        /// Date ranges are kept as Ini and Fin pairs of DateTime: AV26FEFechaAltaIni with
        /// AV27FEFechaAltaFin, and AV99FEFechaResumenIni with AV100FEFechaResumenFin. Each bound
        /// has its own edit control, edtavFefechaaltaini, edtavFefechaaltafin,
        /// edtavFefecharesumenini and edtavFefecharesumenfin.
        /// </summary>
        private DateTime AV26FEFechaAltaIni;
        private DateTime AV27FEFechaAltaFin;
        private DateTime AV99FEFechaResumenIni;
        private DateTime AV100FEFechaResumenFin;
        private DateTime A7FEIDDocFchEmis;
        private DateTime A2FEFechaAlta;
        private DateTime A104FECabFechaResumen;
        private DateTime Gx_date;
        /// <summary>
        /// AV32ComprobantesExternos, wcpOAV32ComprobantesExternos and aP0_ComprobantesExternos are
        /// three separate bool fields sharing one name. The control with that name,
        /// cmbavComprobantesexternos, is a combobox rather than a checkbox.
        /// </summary>
        private bool AV32ComprobantesExternos;
        private bool wcpOAV32ComprobantesExternos;
        private bool entryPointCalled;
        private bool A494FECompSolucionado;
        private bool wbLoad;
        private bool Rfr0gs;
        private bool wbErr;
        /// <summary>
        /// Scalar n flags for the current row. Each one matches an A field by number, as n231FEHash
        /// does with A231FEHash, and has a bool[] counterpart in both H001F3 and H001F4.
        /// </summary>
        private bool n231FEHash;
        private bool A513FEFacturaEnUso;
        private bool n513FEFacturaEnUso;
        private bool n154FEError;
        private bool AV34error;
        private bool A384FERespuestaConfirmada;
        private bool n384FERespuestaConfirmada;
        private bool n4FEIDDocTipoCFE;
        private bool n6FEIDDocNro;
        private bool n5FEIDDocSerie;
        private bool n7FEIDDocFchEmis;
        private bool n14FEEMIRUCEmisor;
        private bool n15FEEMIRznSoc;
        private bool n27FERECDocRecep;
        private bool n28FERECRznSocRecep;
        private bool n34FETOTTpoMoneda;
        private bool n55FETOTMntPagar;
        private bool n103FECabEstadoFactura;
        private bool n232FEEstadoEntreEmpresas;
        private bool n224FECabAptaResumen;
        private bool n157SobreId;
        private bool n236SobreEEId;
        private bool n321FEFacturaIdUnico;
        private bool n225FECabSuperaTope;
        /// <summary>
        /// AV107CHFEUso is a bool and shares its name with the chkavChfeuso checkbox.
        /// </summary>
        private bool AV107CHFEUso;
        private bool BRK1F2;
        private bool n104FECabFechaResumen;
        private bool n179FEAdenda;
        private bool n21FEEMICdgDGISucur;
        private bool n519FEIDDOCIndCobPropia;
        private bool n518FEIDDOCIndPagCta3ros;
        private bool n310FEFacturaEsExterna;
        private bool n49FETOTMntTotRetenido;
        private bool n48FETOTMntTotal;
        private bool n494FECompSolucionado;
        private bool returnInSub;
        private bool AV5IsAuthorized;
        private bool AV44Existe;
        private bool AV39sincOk;
        private bool AV104FEIDDOCIndCobPropia;
        private bool AV110Error1;
        /// <summary>
        /// Blob flags for the 18 image-style page variables. Each _IsBlob bool pairs by number with
        /// an AV string and with a _GXI string, such as AV33Warning_IsBlob with AV33Warning and
        /// AV133Warning_GXI, so each such variable is spread over three fields.
        /// </summary>
        private bool AV33Warning_IsBlob;
        private bool AV93ConsultarEnvio_IsBlob;
        private bool AV24enviarCorreo_IsBlob;
        private bool AV23Imprimir_IsBlob;
        private bool AV15Display_IsBlob;
        private bool AV96Eliminar_IsBlob;
        private bool AV101GeneraContraDocumento_IsBlob;
        private bool AV19GenerarCFE_IsBlob;
        private bool AV20GenerarSobre_IsBlob;
        private bool AV59download_IsBlob;
        private bool AV81DownloadSobre_IsBlob;
        private bool AV83DownloadACKCfe_IsBlob;
        private bool AV84DownloadACKSobre_IsBlob;
        private bool AV82DownloadSobreEE_IsBlob;
        private bool AV97DownloadSobreEEACKCfe_IsBlob;
        private bool AV98DownloadSobreEEACKSobre_IsBlob;
        private bool AV35sincronizar_IsBlob;
        private bool AV95enviarPDF_IsBlob;
        private string AV40SincErrorMsg;
        private string AV17FEIDDocSerie;
        private string AV79FEEmiRznSoc;
        private string AV78FERECDOCRECEP;
        private string AV25FERecRznSocRecep;
        private string AV58FEFacturaIDUnico;
        private string AV91FEAdenda;
        private string A485CFERecEstado;
        private string A231FEHash;
        private string A154FEError;
        private string A5FEIDDocSerie;
        private string A15FEEMIRznSoc;
        private string A27FERECDocRecep;
        private string A28FERECRznSocRecep;
        private string A34FETOTTpoMoneda;
        private string AV94CFERecEstado;
        private string A321FEFacturaIdUnico;
        private string AV92SubFEFacturaIDUnico;
        /// <summary>
        /// lV25FERecRznSocRecep, lV91FEAdenda and lV79FEEmiRznSoc share number and name with
        /// AV25FERecRznSocRecep, AV91FEAdenda and AV79FEEmiRznSoc. Those three AV fields also have
        /// edit controls: edtavFerecrznsocrecep, edtavFeadenda and edtavFeemirznsoc.
        /// </summary>
        private string lV25FERecRznSocRecep;
        private string lV91FEAdenda;
        private string lV79FEEmiRznSoc;
        private string A179FEAdenda;
        private string AV113To;
        private string AV118Downloadackcfe_GXI;
        private string AV119Downloadacksobre_GXI;
        private string AV120Downloadsobreeeackcfe_GXI;
        private string AV121Downloadsobreeeacksobre_GXI;
        private string AV122Downloadsobre_GXI;
        private string AV123Downloadsobreee_GXI;
        private string AV125Sincronizar_GXI;
        private string AV126Enviarpdf_GXI;
        private string AV127Download_GXI;
        private string AV128Display_GXI;
        private string AV129Generarcfe_GXI;
        private string AV130Imprimir_GXI;
        private string AV131Generarsobre_GXI;
        private string AV132Generacontradocumento_GXI;
        private string AV133Warning_GXI;
        private string AV134Eliminar_GXI;
        private string AV135Consultarenvio_GXI;
        private string AV136Enviarcorreo_GXI;
        private string A477CFERecSerie;
        private string AV89ExcelFilename;
        private string AV90ErrorMessage;
        private string AV108asunto;
        private string AV109body;
        private string AV111errorMsg;
        /// <summary>
        /// The 18 strings from here through AV96Eliminar are the variables paired with the _IsBlob
        /// flags and _GXI strings declared above.
        /// </summary>
        private string AV101GeneraContraDocumento;
        private string AV20GenerarSobre;
        private string AV23Imprimir;
        private string AV19GenerarCFE;
        private string AV15Display;
        private string AV59download;
        private string AV95enviarPDF;
        private string AV35sincronizar;
        private string AV82DownloadSobreEE;
        private string AV81DownloadSobre;
        private string AV98DownloadSobreEEACKSobre;
        private string AV97DownloadSobreEEACKCfe;
        private string AV84DownloadACKSobre;
        private string AV83DownloadACKCfe;
        private string AV33Warning;
        private string AV93ConsultarEnvio;
        private string AV24enviarCorreo;
        private string AV96Eliminar;
        /// <summary>
        /// Two distinct IGxSession references. Nothing in the declarations makes them refer to the
        /// same session object.
        /// </summary>
        private IGxSession AV67WebSessionWWFacElec;
        private IGxSession AV7Session;
        /// <summary>
        /// GridContainer, GridRow and GridColumn are single references, not collections, so at most
        /// one row object and one column object are held at a time.
        /// </summary>
        private GXWebGrid GridContainer;
        private GXWebRow GridRow;
        private GXWebColumn GridColumn;
        /// <summary>
        /// Comboboxes and checkboxes, each a single control object. Those with av in the name pair
        /// with AV page variables, and the rest pair with row columns, such as cmbFEIDDocTipoCFE
        /// with A4FEIDDocTipoCFE.
        /// </summary>
        private GXCombobox cmbavFeiddoctipocfe;
        private GXCombobox cmbavComprobantesexternos;
        private GXCombobox cmbavFerespuestaconfirmada;
        private GXCombobox dynavSucursalcoddgisuc;
        private GXCombobox cmbavFecabestadofactura;
        private GXCheckbox chkavSoloconerror;
        private GXCombobox cmbavFeestadoentreempresas;
        private GXCombobox cmbavTipodocumento;
        private GXCheckbox chkFEFacturaEnUso;
        private GXCheckbox chkavError;
        private GXCheckbox chkFERespuestaConfirmada;
        private GXCombobox cmbFEIDDocTipoCFE;
        private GXCombobox cmbFECabEstadoFactura;
        private GXCombobox cmbFEEstadoEntreEmpresas;
        private GXCheckbox chkFECabSuperaTope;
        private GXCheckbox chkavChfeuso;
        private IDataStoreProvider pr_default;
        /// <summary>
        /// H001F2 holds four columns, one array per column, of mixed types: two short, one string
        /// and one long. None has an n flag, so a null cannot be told apart from a default value in
        /// these buffers.
        /// </summary>
        private short[] H001F2_A51SucursalId ;
        private short[] H001F2_A320SucursalCodDgiSuc ;
        private string[] H001F2_A317SucursalNombre ;
        private long[] H001F2_A1EmpresaId ;
        /// <summary>
        /// H001F3 holds 34 columns, one array per column, and 30 of them have a bool[] n flag
        /// beside them. A3FECabId, A2FEFechaAlta, A1EmpresaId and A199SobreConsultaFechaHora have
        /// none. Every element type matches the scalar A field of the same name.
        /// </summary>
        private DateTime[] H001F3_A7FEIDDocFchEmis ;
        private bool[] H001F3_n7FEIDDocFchEmis ;
        private DateTime[] H001F3_A104FECabFechaResumen ;
        private bool[] H001F3_n104FECabFechaResumen ;
        private string[] H001F3_A103FECabEstadoFactura ;
        private bool[] H001F3_n103FECabEstadoFactura ;
        private string[] H001F3_A321FEFacturaIdUnico ;
        private bool[] H001F3_n321FEFacturaIdUnico ;
        private string[] H001F3_A179FEAdenda ;
        private bool[] H001F3_n179FEAdenda ;
        private string[] H001F3_A15FEEMIRznSoc ;
        private bool[] H001F3_n15FEEMIRznSoc ;
        private string[] H001F3_A28FERECRznSocRecep ;
        private bool[] H001F3_n28FERECRznSocRecep ;
        private string[] H001F3_A27FERECDocRecep ;
        private bool[] H001F3_n27FERECDocRecep ;
        private short[] H001F3_A21FEEMICdgDGISucur ;
        private bool[] H001F3_n21FEEMICdgDGISucur ;
        private bool[] H001F3_A384FERespuestaConfirmada ;
        private bool[] H001F3_n384FERespuestaConfirmada ;
        private short[] H001F3_A519FEIDDOCIndCobPropia ;
        private bool[] H001F3_n519FEIDDOCIndCobPropia ;
        private short[] H001F3_A518FEIDDOCIndPagCta3ros ;
        private bool[] H001F3_n518FEIDDOCIndPagCta3ros ;
        private string[] H001F3_A232FEEstadoEntreEmpresas ;
        private bool[] H001F3_n232FEEstadoEntreEmpresas ;
        private short[] H001F3_A310FEFacturaEsExterna ;
        private bool[] H001F3_n310FEFacturaEsExterna ;
        private long[] H001F3_A3FECabId ;
        private DateTime[] H001F3_A2FEFechaAlta ;
        private decimal[] H001F3_A49FETOTMntTotRetenido ;
        private bool[] H001F3_n49FETOTMntTotRetenido ;
        private decimal[] H001F3_A55FETOTMntPagar ;
        private bool[] H001F3_n55FETOTMntPagar ;
        private decimal[] H001F3_A48FETOTMntTotal ;
        private bool[] H001F3_n48FETOTMntTotal ;
        private long[] H001F3_A14FEEMIRUCEmisor ;
        private bool[] H001F3_n14FEEMIRUCEmisor ;
        private int[] H001F3_A6FEIDDocNro ;
        private bool[] H001F3_n6FEIDDocNro ;
        private string[] H001F3_A5FEIDDocSerie ;
        private bool[] H001F3_n5FEIDDocSerie ;
        private short[] H001F3_A4FEIDDocTipoCFE ;
        private bool[] H001F3_n4FEIDDocTipoCFE ;
        private long[] H001F3_A1EmpresaId ;
        private bool[] H001F3_A494FECompSolucionado ;
        private bool[] H001F3_n494FECompSolucionado ;
        private DateTime[] H001F3_A199SobreConsultaFechaHora ;
        private short[] H001F3_A225FECabSuperaTope ;
        private bool[] H001F3_n225FECabSuperaTope ;
        private long[] H001F3_A236SobreEEId ;
        private bool[] H001F3_n236SobreEEId ;
        private long[] H001F3_A157SobreId ;
        private bool[] H001F3_n157SobreId ;
        private short[] H001F3_A224FECabAptaResumen ;
        private bool[] H001F3_n224FECabAptaResumen ;
        private string[] H001F3_A34FETOTTpoMoneda ;
        private bool[] H001F3_n34FETOTTpoMoneda ;
        private string[] H001F3_A154FEError ;
        private bool[] H001F3_n154FEError ;
        private bool[] H001F3_A513FEFacturaEnUso ;
        private bool[] H001F3_n513FEFacturaEnUso ;
        private string[] H001F3_A231FEHash ;
        private bool[] H001F3_n231FEHash ;
        /// <summary>
        /// H001F4 declares the same 34 columns and 30 n flags as H001F3, in the same order and with
        /// the same element types, so the two sets line up column by column.
        /// </summary>
        private DateTime[] H001F4_A7FEIDDocFchEmis ;
        private bool[] H001F4_n7FEIDDocFchEmis ;
        private DateTime[] H001F4_A104FECabFechaResumen ;
        private bool[] H001F4_n104FECabFechaResumen ;
        private string[] H001F4_A103FECabEstadoFactura ;
        private bool[] H001F4_n103FECabEstadoFactura ;
        private string[] H001F4_A321FEFacturaIdUnico ;
        private bool[] H001F4_n321FEFacturaIdUnico ;
        private string[] H001F4_A179FEAdenda ;
        private bool[] H001F4_n179FEAdenda ;
        private string[] H001F4_A15FEEMIRznSoc ;
        private bool[] H001F4_n15FEEMIRznSoc ;
        private string[] H001F4_A28FERECRznSocRecep ;
        private bool[] H001F4_n28FERECRznSocRecep ;
        private string[] H001F4_A27FERECDocRecep ;
        private bool[] H001F4_n27FERECDocRecep ;
        private short[] H001F4_A21FEEMICdgDGISucur ;
        private bool[] H001F4_n21FEEMICdgDGISucur ;
        private bool[] H001F4_A384FERespuestaConfirmada ;
        private bool[] H001F4_n384FERespuestaConfirmada ;
        private short[] H001F4_A519FEIDDOCIndCobPropia ;
        private bool[] H001F4_n519FEIDDOCIndCobPropia ;
        private short[] H001F4_A518FEIDDOCIndPagCta3ros ;
        private bool[] H001F4_n518FEIDDOCIndPagCta3ros ;
        private string[] H001F4_A232FEEstadoEntreEmpresas ;
        private bool[] H001F4_n232FEEstadoEntreEmpresas ;
        private short[] H001F4_A310FEFacturaEsExterna ;
        private bool[] H001F4_n310FEFacturaEsExterna ;
        private long[] H001F4_A3FECabId ;
        private DateTime[] H001F4_A2FEFechaAlta ;
        private decimal[] H001F4_A49FETOTMntTotRetenido ;
        private bool[] H001F4_n49FETOTMntTotRetenido ;
        private decimal[] H001F4_A55FETOTMntPagar ;
        private bool[] H001F4_n55FETOTMntPagar ;
        private decimal[] H001F4_A48FETOTMntTotal ;
        private bool[] H001F4_n48FETOTMntTotal ;
        private long[] H001F4_A14FEEMIRUCEmisor ;
        private bool[] H001F4_n14FEEMIRUCEmisor ;
        private int[] H001F4_A6FEIDDocNro ;
        private bool[] H001F4_n6FEIDDocNro ;
        private string[] H001F4_A5FEIDDocSerie ;
        private bool[] H001F4_n5FEIDDocSerie ;
        private short[] H001F4_A4FEIDDocTipoCFE ;
        private bool[] H001F4_n4FEIDDocTipoCFE ;
        private long[] H001F4_A1EmpresaId ;
        private bool[] H001F4_A494FECompSolucionado ;
        private bool[] H001F4_n494FECompSolucionado ;
        private DateTime[] H001F4_A199SobreConsultaFechaHora ;
        private short[] H001F4_A225FECabSuperaTope ;
        private bool[] H001F4_n225FECabSuperaTope ;
        private long[] H001F4_A236SobreEEId ;
        private bool[] H001F4_n236SobreEEId ;
        private long[] H001F4_A157SobreId ;
        private bool[] H001F4_n157SobreId ;
        private short[] H001F4_A224FECabAptaResumen ;
        private bool[] H001F4_n224FECabAptaResumen ;
        private string[] H001F4_A34FETOTTpoMoneda ;
        private bool[] H001F4_n34FETOTTpoMoneda ;
        private string[] H001F4_A154FEError ;
        private bool[] H001F4_n154FEError ;
        private bool[] H001F4_A513FEFacturaEnUso ;
        private bool[] H001F4_n513FEFacturaEnUso ;
        private string[] H001F4_A231FEHash ;
        private bool[] H001F4_n231FEHash ;
        /// <summary>
        /// H001F5_AGRID_nRecordCount has the same int element type as GRID_nRecordCount, so a count
        /// read from it fits that field without conversion.
        /// </summary>
        private int[] H001F5_AGRID_nRecordCount ;
        /// <summary>
        /// H001F6 holds eight columns, none with an n flag. Each element type matches the scalar
        /// field of the same name: A487CFERecTipoCFE is short, A478CFERecNro and
        /// A479CFERecRUCEmisor are long, and the two amounts are decimal.
        /// </summary>
        private long[] H001F6_A1EmpresaId ;
        private short[] H001F6_A487CFERecTipoCFE ;
        private string[] H001F6_A477CFERecSerie ;
        private long[] H001F6_A478CFERecNro ;
        private long[] H001F6_A479CFERecRUCEmisor ;
        private decimal[] H001F6_A484CFERecTotalRetenido ;
        private decimal[] H001F6_A483CFERecMontoTotal ;
        private string[] H001F6_A485CFERecEstado ;
        /// <summary>
        /// Two separate message lists of the same msglist type.
        /// </summary>
        private msglist BackMsgLst ;
        private msglist LclMsgLst ;
        private GxHttpRequest AV8HTTPRequest ;
        private GXWebForm Form ;
        private GXMasterPage MasterPageObj ;
        /// <summary>
        /// gxdynajaxctrlcodr and gxdynajaxctrldescr are two separate string collections, which sit
        /// alongside the int gxdynajaxindex declared above.
        /// </summary>
        private GxStringCollection gxdynajaxctrlcodr ;
        private GxStringCollection gxdynajaxctrldescr ;
        /// <summary>
        /// Structured page variables, each a single instance of its own type. AV9GridState and
        /// AV10GridStateFilterValue are separate fields of SdtGridState and
        /// SdtGridState_FilterValue.
        /// </summary>
        private SdtWSUpgradeFacturaExtraData AV68extraData ;
        private SdtSobre AV69sobre ;
        private SdtWSExisteFactura AV70WSExisteFactura ;
        private SdtContext AV6Context ;
        private SdtGridState AV9GridState ;
        private SdtGridState_FilterValue AV10GridStateFilterValue ;
        private SdtTransactionContext AV12TrnContext ;
        private SdtWSUpgradeFactura AV71WSUpgradeFactura ;
        /// <summary>
        /// dsCouldAPP and dsDefault are two IGxDataStore fields, separate from the pr_default
        /// provider.
        /// </summary>
        private IGxDataStore dsCouldAPP ;
        private IGxDataStore dsDefault ;
        private bool aP0_ComprobantesExternos ;
   }
}
