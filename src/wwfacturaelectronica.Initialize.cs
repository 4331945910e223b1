/*
 * Sets the starting values of the page's fields: strings to empty, dates to DateTime.MinValue, web
 * objects such as the form, grid, row and column to new instances, and session, HTTP request and
 * grid-state objects built from the current context. It then creates one-element buffer arrays for
 * five data cursors and passes them, in a fixed order, to a DataStoreProvider built with
 * wwfacturaelectronica__default, so those arrays become state shared between this class and the
 * provider. The order matters: the buffers must exist before the provider is built, and today's
 * date, the program name, the error code and the disabled state of five controls are set only at
 * the end.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace GeneXus.Programs
{
	public partial class wwfacturaelectronica : GXDataArea , System.Web.SessionState.IRequiresSessionState
	{
      /// <summary>
      /// Apart from the five-step loop that fills AV76nompdf, the method runs straight through with
      /// no branches, so every assignment below happens on each call.
      /// </summary>
      public override void initialize( )
      {
         // The first web parameter and its backup both start empty. An empty string, not null, is
         // the starting value this method gives to text fields.
         gxfirstwebparm = "";
         gxfirstwebparm_bkp = "";
         // AV6Context holds the result of executeUdp on a loadcontext built from the current
         // context. This makes it one of the few values here that depends on the context rather
         // than being a fixed default.
         AV6Context = new loadcontext(context).executeUdp( );
         // The action fields in this block start as empty strings. Their matching _GXI fields are
         // reset separately further down, so clearing one set does not clear the other.
         AV101GeneraContraDocumento = "";
         AV20GenerarSobre = "";
         AV23Imprimir = "";
         AV19GenerarCFE = "";
         AV15Display = "";
         AV59download = "";
         AV95enviarPDF = "";
         AV35sincronizar = "";
         AV82DownloadSobreEE = "";
         AV81DownloadSobre = "";
         AV98DownloadSobreEEACKSobre = "";
         AV97DownloadSobreEEACKCfe = "";
         AV84DownloadACKSobre = "";
         AV83DownloadACKCfe = "";
         sDynURL = "";
         FormProcess = "";
         AV17FEIDDocSerie = "";
         // The alta and resumen date range bounds, paired by their Ini and Fin suffixes, start at
         // DateTime.MinValue. That is the value this method gives every date it leaves unset.
         AV26FEFechaAltaIni = DateTime.MinValue;
         AV27FEFechaAltaFin = DateTime.MinValue;
         AV99FEFechaResumenIni = DateTime.MinValue;
         AV100FEFechaResumenFin = DateTime.MinValue;
         AV79FEEmiRznSoc = "";
         AV78FERECDOCRECEP = "";
         AV25FERecRznSocRecep = "";
         AV58FEFacturaIDUnico = "";
         AV91FEAdenda = "";
         AV18FECabEstadoFactura = "";
         AV74SoloConError = "";
         AV57FEEstadoEntreEmpresas = "";
         AV117Pgmname = "";
         A485CFERecEstado = "";
         // The cast to DateTime leaves DateTime.MinValue unchanged, so this date starts like every
         // other date field here.
         A199SobreConsultaFechaHora = (DateTime)(DateTime.MinValue);
         GX_FocusControl = "";
         // A new GXWebForm is assigned on each call, so this field no longer refers to any form it
         // held before.
         Form = new GXWebForm();
         sPrefix = "";
         sEvt = "";
         EvtGridId = "";
         EvtRowId = "";
         sEvtType = "";
         // Every internal control name in this block starts as an empty string, and none is given
         // its final value in this method.
         edtFEHash_Internalname = "";
         edtavWarning_Internalname = "";
         chkFEFacturaEnUso_Internalname = "";
         edtavConsultarenvio_Internalname = "";
         edtFEError_Internalname = "";
         chkavError_Internalname = "";
         edtavEnviarcorreo_Internalname = "";
         edtavImprimir_Internalname = "";
         edtavDisplay_Internalname = "";
         edtavEliminar_Internalname = "";
         edtavGeneracontradocumento_Internalname = "";
         chkFERespuestaConfirmada_Internalname = "";
         edtavGenerarcfe_Internalname = "";
         edtavGenerarsobre_Internalname = "";
         edtavDownload_Internalname = "";
         edtEmpresaId_Internalname = "";
         edtFECabId_Internalname = "";
         cmbFEIDDocTipoCFE_Internalname = "";
         edtFEIDDocNro_Internalname = "";
         edtFEIDDocSerie_Internalname = "";
         edtFEIDDocFchEmis_Internalname = "";
         edtFEEMIRUCEmisor_Internalname = "";
         edtFEEMIRznSoc_Internalname = "";
         edtFERECDocRecep_Internalname = "";
         edtFERECRznSocRecep_Internalname = "";
         edtFETOTTpoMoneda_Internalname = "";
         edtavFetotmntpagar_Internalname = "";
         edtFETOTMntPagar_Internalname = "";
         cmbFECabEstadoFactura_Internalname = "";
         edtavCferecestado_Internalname = "";
         cmbFEEstadoEntreEmpresas_Internalname = "";
         edtFECabAptaResumen_Internalname = "";
         edtSobreId_Internalname = "";
         edtavDownloadsobre_Internalname = "";
         edtavDownloadackcfe_Internalname = "";
         edtavDownloadacksobre_Internalname = "";
         edtSobreEEId_Internalname = "";
         edtavDownloadsobreee_Internalname = "";
         edtavDownloadsobreeeackcfe_Internalname = "";
         edtavDownloadsobreeeacksobre_Internalname = "";
         edtFEFacturaIdUnico_Internalname = "";
         chkFECabSuperaTope_Internalname = "";
         edtavSincronizar_Internalname = "";
         edtFEFechaAlta_Internalname = "";
         chkavChfeuso_Internalname = "";
         edtavSubfefacturaidunico_Internalname = "";
         edtavEnviarpdf_Internalname = "";
         A231FEHash = "";
         AV33Warning = "";
         AV93ConsultarEnvio = "";
         A154FEError = "";
         AV24enviarCorreo = "";
         AV96Eliminar = "";
         A5FEIDDocSerie = "";
         A7FEIDDocFchEmis = (DateTime)(DateTime.MinValue);
         A15FEEMIRznSoc = "";
         A27FERECDocRecep = "";
         A28FERECRznSocRecep = "";
         A34FETOTTpoMoneda = "";
         A103FECabEstadoFactura = "";
         AV94CFERecEstado = "";
         A232FEEstadoEntreEmpresas = "";
         A321FEFacturaIdUnico = "";
         A2FEFechaAlta = (DateTime)(DateTime.MinValue);
         AV92SubFEFacturaIDUnico = "";
         GXKey = "";
         GXCCtl = "";
         // Both string collections are created new on each call, so they start empty.
         gxdynajaxctrlcodr = new GxStringCollection();
         gxdynajaxctrldescr = new GxStringCollection();
         gxwrpcisep = "";
         scmdbuf = "";
         // These are the buffers for the first cursor given to the provider, at index 0. Each is a
         // one-element array for the sucursal id, the DGI code, the name and the empresa id.
         H001F2_A51SucursalId = new short[1] ;
         H001F2_A320SucursalCodDgiSuc = new short[1] ;
         // String buffers are seeded as new String[] {""}, so their single slot starts as an empty
         // string rather than null, while the numeric buffers start at zero.
         H001F2_A317SucursalNombre = new String[] {""} ;
         H001F2_A1EmpresaId = new long[1] ;
         GridContainer = new GXWebGrid( context);
         lV25FERecRznSocRecep = "";
         lV91FEAdenda = "";
         lV79FEEmiRznSoc = "";
         A104FECabFechaResumen = DateTime.MinValue;
         A179FEAdenda = "";
         // These are the buffers for the second cursor, at index 1. Most value arrays are followed
         // by a bool array with the same field name and an n prefix. A3FECabId, A2FEFechaAlta,
         // A1EmpresaId and A199SobreConsultaFechaHora have no such companion. The registration
         // list passes them to the provider in exactly this declaration order, so a column added
         // or moved here must change there the same way.
         H001F3_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         H001F3_n7FEIDDocFchEmis = new bool[] {false} ;
         H001F3_A104FECabFechaResumen = new DateTime[] {DateTime.MinValue} ;
         H001F3_n104FECabFechaResumen = new bool[] {false} ;
         H001F3_A103FECabEstadoFactura = new String[] {""} ;
         H001F3_n103FECabEstadoFactura = new bool[] {false} ;
         H001F3_A321FEFacturaIdUnico = new String[] {""} ;
         H001F3_n321FEFacturaIdUnico = new bool[] {false} ;
         H001F3_A179FEAdenda = new String[] {""} ;
         H001F3_n179FEAdenda = new bool[] {false} ;
         H001F3_A15FEEMIRznSoc = new String[] {""} ;
         H001F3_n15FEEMIRznSoc = new bool[] {false} ;
         H001F3_A28FERECRznSocRecep = new String[] {""} ;
         H001F3_n28FERECRznSocRecep = new bool[] {false} ;
         H001F3_A27FERECDocRecep = new String[] {""} ;
         H001F3_n27FERECDocRecep = new bool[] {false} ;
         H001F3_A21FEEMICdgDGISucur = new short[1] ;
         H001F3_n21FEEMICdgDGISucur = new bool[] {false} ;
         H001F3_A384FERespuestaConfirmada = new bool[] {false} ;
         H001F3_n384FERespuestaConfirmada = new bool[] {false} ;
         H001F3_A519FEIDDOCIndCobPropia = new short[1] ;
         H001F3_n519FEIDDOCIndCobPropia = new bool[] {false} ;
         H001F3_A518FEIDDOCIndPagCta3ros = new short[1] ;
         H001F3_n518FEIDDOCIndPagCta3ros = new bool[] {false} ;
         H001F3_A232FEEstadoEntreEmpresas = new String[] {""} ;
         H001F3_n232FEEstadoEntreEmpresas = new bool[] {false} ;
         H001F3_A310FEFacturaEsExterna = new short[1] ;
         H001F3_n310FEFacturaEsExterna = new bool[] {false} ;
         H001F3_A3FECabId = new long[1] ;
         H001F3_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         H001F3_A49FETOTMntTotRetenido = new decimal[1] ;
         H001F3_n49FETOTMntTotRetenido = new bool[] {false} ;
         H001F3_A55FETOTMntPagar = new decimal[1] ;
         H001F3_n55FETOTMntPagar = new bool[] {false} ;
         H001F3_A48FETOTMntTotal = new decimal[1] ;
         H001F3_n48FETOTMntTotal = new bool[] {false} ;
         H001F3_A14FEEMIRUCEmisor = new long[1] ;
         H001F3_n14FEEMIRUCEmisor = new bool[] {false} ;
         H001F3_A6FEIDDocNro = new int[1] ;
         H001F3_n6FEIDDocNro = new bool[] {false} ;
         H001F3_A5FEIDDocSerie = new String[] {""} ;
         H001F3_n5FEIDDocSerie = new bool[] {false} ;
         H001F3_A4FEIDDocTipoCFE = new short[1] ;
         H001F3_n4FEIDDocTipoCFE = new bool[] {false} ;
         H001F3_A1EmpresaId = new long[1] ;
         H001F3_A494FECompSolucionado = new bool[] {false} ;
         H001F3_n494FECompSolucionado = new bool[] {false} ;
         H001F3_A199SobreConsultaFechaHora = new DateTime[] {DateTime.MinValue} ;
         H001F3_A225FECabSuperaTope = new short[1] ;
         H001F3_n225FECabSuperaTope = new bool[] {false} ;
         H001F3_A236SobreEEId = new long[1] ;
         H001F3_n236SobreEEId = new bool[] {false} ;
         H001F3_A157SobreId = new long[1] ;
         H001F3_n157SobreId = new bool[] {false} ;
         H001F3_A224FECabAptaResumen = new short[1] ;
         H001F3_n224FECabAptaResumen = new bool[] {false} ;
         H001F3_A34FETOTTpoMoneda = new String[] {""} ;
         H001F3_n34FETOTTpoMoneda = new bool[] {false} ;
         H001F3_A154FEError = new String[] {""} ;
         H001F3_n154FEError = new bool[] {false} ;
         H001F3_A513FEFacturaEnUso = new bool[] {false} ;
         H001F3_n513FEFacturaEnUso = new bool[] {false} ;
         H001F3_A231FEHash = new String[] {""} ;
         H001F3_n231FEHash = new bool[] {false} ;
         // The buffers for the third cursor, at index 2, mirror the second set field for field,
         // with the same types in the same order. They are separate arrays, so a value held in one
         // set cannot be seen through the other.
         H001F4_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         H001F4_n7FEIDDocFchEmis = new bool[] {false} ;
         H001F4_A104FECabFechaResumen = new DateTime[] {DateTime.MinValue} ;
         H001F4_n104FECabFechaResumen = new bool[] {false} ;
         H001F4_A103FECabEstadoFactura = new String[] {""} ;
         H001F4_n103FECabEstadoFactura = new bool[] {false} ;
         H001F4_A321FEFacturaIdUnico = new String[] {""} ;
         H001F4_n321FEFacturaIdUnico = new bool[] {false} ;
         H001F4_A179FEAdenda = new String[] {""} ;
         H001F4_n179FEAdenda = new bool[] {false} ;
         H001F4_A15FEEMIRznSoc = new String[] {""} ;
         H001F4_n15FEEMIRznSoc = new bool[] {false} ;
         H001F4_A28FERECRznSocRecep = new String[] {""} ;
         H001F4_n28FERECRznSocRecep = new bool[] {false} ;
         H001F4_A27FERECDocRecep = new String[] {""} ;
         H001F4_n27FERECDocRecep = new bool[] {false} ;
         H001F4_A21FEEMICdgDGISucur = new short[1] ;
         H001F4_n21FEEMICdgDGISucur = new bool[] {false} ;
         H001F4_A384FERespuestaConfirmada = new bool[] {false} ;
         H001F4_n384FERespuestaConfirmada = new bool[] {false} ;
         H001F4_A519FEIDDOCIndCobPropia = new short[1] ;
         H001F4_n519FEIDDOCIndCobPropia = new bool[] {false} ;
         H001F4_A518FEIDDOCIndPagCta3ros = new short[1] ;
         H001F4_n518FEIDDOCIndPagCta3ros = new bool[] {false} ;
         H001F4_A232FEEstadoEntreEmpresas = new String[] {""} ;
         H001F4_n232FEEstadoEntreEmpresas = new bool[] {false} ;
         H001F4_A310FEFacturaEsExterna = new short[1] ;
         H001F4_n310FEFacturaEsExterna = new bool[] {false} ;
         H001F4_A3FECabId = new long[1] ;
         H001F4_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         H001F4_A49FETOTMntTotRetenido = new decimal[1] ;
         H001F4_n49FETOTMntTotRetenido = new bool[] {false} ;
         H001F4_A55FETOTMntPagar = new decimal[1] ;
         H001F4_n55FETOTMntPagar = new bool[] {false} ;
         H001F4_A48FETOTMntTotal = new decimal[1] ;
         H001F4_n48FETOTMntTotal = new bool[] {false} ;
         H001F4_A14FEEMIRUCEmisor = new long[1] ;
         H001F4_n14FEEMIRUCEmisor = new bool[] {false} ;
         H001F4_A6FEIDDocNro = new int[1] ;
         H001F4_n6FEIDDocNro = new bool[] {false} ;
         H001F4_A5FEIDDocSerie = new String[] {""} ;
         H001F4_n5FEIDDocSerie = new bool[] {false} ;
         H001F4_A4FEIDDocTipoCFE = new short[1] ;
         H001F4_n4FEIDDocTipoCFE = new bool[] {false} ;
         H001F4_A1EmpresaId = new long[1] ;
         H001F4_A494FECompSolucionado = new bool[] {false} ;
         H001F4_n494FECompSolucionado = new bool[] {false} ;
         H001F4_A199SobreConsultaFechaHora = new DateTime[] {DateTime.MinValue} ;
         H001F4_A225FECabSuperaTope = new short[1] ;
         H001F4_n225FECabSuperaTope = new bool[] {false} ;
         H001F4_A236SobreEEId = new long[1] ;
         H001F4_n236SobreEEId = new bool[] {false} ;
         H001F4_A157SobreId = new long[1] ;
         H001F4_n157SobreId = new bool[] {false} ;
         H001F4_A224FECabAptaResumen = new short[1] ;
         H001F4_n224FECabAptaResumen = new bool[] {false} ;
         H001F4_A34FETOTTpoMoneda = new String[] {""} ;
         H001F4_n34FETOTTpoMoneda = new bool[] {false} ;
         H001F4_A154FEError = new String[] {""} ;
         H001F4_n154FEError = new bool[] {false} ;
         H001F4_A513FEFacturaEnUso = new bool[] {false} ;
         H001F4_n513FEFacturaEnUso = new bool[] {false} ;
         H001F4_A231FEHash = new String[] {""} ;
         H001F4_n231FEHash = new bool[] {false} ;
         // The fourth cursor, at index 3, has a single one-element int buffer, named for the
         // grid's record count.
         H001F5_AGRID_nRecordCount = new int[1] ;
         // This holds DateTime.MinValue only until DateTimeUtil.Today overwrites it after the
         // provider is built.
         Gx_date = DateTime.MinValue;
         AV113To = "";
         AV118Downloadackcfe_GXI = "";
         AV119Downloadacksobre_GXI = "";
         AV120Downloadsobreeeackcfe_GXI = "";
         AV121Downloadsobreeeacksobre_GXI = "";
         AV122Downloadsobre_GXI = "";
         AV123Downloadsobreee_GXI = "";
         AV66FechaTxt = "";
         // The session comes from context.GetSession(), the same call that later fills AV7Session.
         // Whether both fields end up holding one object depends on what GetSession returns.
         AV67WebSessionWWFacElec = context.GetSession();
         AV125Sincronizar_GXI = "";
         AV126Enviarpdf_GXI = "";
         AV127Download_GXI = "";
         AV128Display_GXI = "";
         AV129Generarcfe_GXI = "";
         AV130Imprimir_GXI = "";
         AV131Generarsobre_GXI = "";
         AV132Generacontradocumento_GXI = "";
         AV28outFECabEstadoFactura = "";
         // The request, grid-state, filter-value and transaction-context objects are each
         // constructed against the current context. Each field therefore holds a fresh instance
         // after every call.
         AV8HTTPRequest = new GxHttpRequest( context);
         AV9GridState = new SdtGridState( context);
         AV7Session = context.GetSession();
         AV10GridStateFilterValue = new SdtGridState_FilterValue( context);
         AV12TrnContext = new SdtTransactionContext( context);
         AV133Warning_GXI = "";
         AV134Eliminar_GXI = "";
         AV135Consultarenvio_GXI = "";
         AV136Enviarcorreo_GXI = "";
         // new string[5] fills all five slots with null. The loop that follows replaces each null
         // with an empty string.
         AV76nompdf = new string [5] ;
         GX_I = 1;
         // GX_I counts from 1 to 5 and indexes with GX_I-1. For example, GX_I=1 writes slot 0,
         // GX_I=5 writes slot 4, and GX_I=6 ends the loop, so all five slots are written and none
         // is out of range. If the array size changed without this bound, the loop would either
         // leave nulls or throw IndexOutOfRangeException.
         while ( ( GX_I <= 5 ) )
         {
            // The GX_I-1 offset maps the 1-based counter onto the array's 0-based slots.
            AV76nompdf[GX_I-1] = "";
            GX_I = (int)(GX_I+1);
         }
         // These are the buffers for the fifth cursor, at index 4, which reads CFERec fields and
         // has no companion bool arrays. A477CFERecSerie below is the single field that matches
         // its serie buffer.
         H001F6_A1EmpresaId = new long[1] ;
         H001F6_A487CFERecTipoCFE = new short[1] ;
         H001F6_A477CFERecSerie = new String[] {""} ;
         H001F6_A478CFERecNro = new long[1] ;
         H001F6_A479CFERecRUCEmisor = new long[1] ;
         H001F6_A484CFERecTotalRetenido = new decimal[1] ;
         H001F6_A483CFERecMontoTotal = new decimal[1] ;
         H001F6_A485CFERecEstado = new String[] {""} ;
         A477CFERecSerie = "";
         // The web-service, extra-data and sobre objects are created against the current context,
         // so each starts as a new empty instance.
         AV70WSExisteFactura = new SdtWSExisteFactura(context);
         AV40SincErrorMsg = "";
         AV68extraData = new SdtWSUpgradeFacturaExtraData(context);
         AV69sobre = new SdtSobre(context);
         AV71WSUpgradeFactura = new SdtWSUpgradeFactura(context);
         // The temporary holders GXt_dtime2, GXt_char1 and GXt_char5 start at DateTime.MinValue
         // and empty strings.
         GXt_dtime2 = (DateTime)(DateTime.MinValue);
         AV89ExcelFilename = "";
         AV90ErrorMessage = "";
         AV105InformeDGI = "";
         AV108asunto = "";
         AV109body = "";
         AV111errorMsg = "";
         GXt_char1 = "";
         GXt_char5 = "";
         sStyleString = "";
         ClassString = "";
         StyleString = "";
         lblTitletext_Jsonclick = "";
         subGrid_Linesclass = "";
         GridColumn = new GXWebColumn();
         lblFiltertextfeiddoctipocfe_Jsonclick = "";
         TempTags = "";
         lblFiltertextfeiddocnro_Jsonclick = "";
         lblFiltertextfeiddoctipocfe2_Jsonclick = "";
         lblFiltertextfeiddocnro2_Jsonclick = "";
         lblFiltertextfeiddoctipocfe9_Jsonclick = "";
         lblFiltertextfeiddoctipocfe6_Jsonclick = "";
         lblFiltertextfeiddoctipocfe7_Jsonclick = "";
         lblFiltertextfeiddoctipocfe3_Jsonclick = "";
         lblFiltertextfeiddoctipocfe4_Jsonclick = "";
         lblFiltertextfeiddoctipocfe5_Jsonclick = "";
         lblFiltertextfeiddoctipocfe8_Jsonclick = "";
         lblFiltertextfecabestadofactura4_Jsonclick = "";
         imgImage1_Jsonclick = "";
         lblFiltertextfecabestadofactura2_Jsonclick = "";
         lblFiltertextfecabestadofactura5_Jsonclick = "";
         lblFiltertextfecabestadofactura3_Jsonclick = "";
         bttBtngenerarsobres2_Jsonclick = "";
         bttBtngenerarsobres_Jsonclick = "";
         bttBtnconsultarcomprobante_Jsonclick = "";
         bttBtnfirmarcomprobante_Jsonclick = "";
         bttBtnaceptatodosloscomprobantes_Jsonclick = "";
         bttBtnacepcomprobantessinerror_Jsonclick = "";
         imgExport_Jsonclick = "";
         bttButton2_Jsonclick = "";
         bttButton3_Jsonclick = "";
         bttBtnlistarlineasdetalle_Jsonclick = "";
         imgImage2_Jsonclick = "";
         lblTextyarespondida_Jsonclick = "";
         lblFiltertextfeiddocserie_Jsonclick = "";
         // The two message lists are separate instances, so messages added to one are not visible
         // through the other.
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         // The grid row and column objects are created new here, while GridContainer was built
         // earlier against the context.
         GridRow = new GXWebRow();
         ROClassString = "";
         // The provider receives one Object[] per cursor, indexed 0 to 4 in the order H001F2,
         // H001F3, H001F4, H001F5 and H001F6, along with a new wwfacturaelectronica__default
         // instance. It holds references to the arrays created above, so those arrays must exist
         // first. If any array were reassigned after this call, the provider would still point at
         // the old one.
         pr_default = new DataStoreProvider(context, new wwfacturaelectronica__default(),
            new Object[][] {
                new Object[] {
               H001F2_A51SucursalId, H001F2_A320SucursalCodDgiSuc, H001F2_A317SucursalNombre, H001F2_A1EmpresaId
               }
               , new Object[] {
               H001F3_A7FEIDDocFchEmis, H001F3_n7FEIDDocFchEmis, H001F3_A104FECabFechaResumen, H001F3_n104FECabFechaResumen, H001F3_A103FECabEstadoFactura, H001F3_n103FECabEstadoFactura, H001F3_A321FEFacturaIdUnico, H001F3_n321FEFacturaIdUnico, H001F3_A179FEAdenda, H001F3_n179FEAdenda,
               H001F3_A15FEEMIRznSoc, H001F3_n15FEEMIRznSoc, H001F3_A28FERECRznSocRecep, H001F3_n28FERECRznSocRecep, H001F3_A27FERECDocRecep, H001F3_n27FERECDocRecep, H001F3_A21FEEMICdgDGISucur, H001F3_n21FEEMICdgDGISucur, H001F3_A384FERespuestaConfirmada, H001F3_n384FERespuestaConfirmada,
               H001F3_A519FEIDDOCIndCobPropia, H001F3_n519FEIDDOCIndCobPropia, H001F3_A518FEIDDOCIndPagCta3ros, H001F3_n518FEIDDOCIndPagCta3ros, H001F3_A232FEEstadoEntreEmpresas, H001F3_n232FEEstadoEntreEmpresas, H001F3_A310FEFacturaEsExterna, H001F3_n310FEFacturaEsExterna, H001F3_A3FECabId, H001F3_A2FEFechaAlta,
               H001F3_A49FETOTMntTotRetenido, H001F3_n49FETOTMntTotRetenido, H001F3_A55FETOTMntPagar, H001F3_n55FETOTMntPagar, H001F3_A48FETOTMntTotal, H001F3_n48FETOTMntTotal, H001F3_A14FEEMIRUCEmisor, H001F3_n14FEEMIRUCEmisor, H001F3_A6FEIDDocNro, H001F3_n6FEIDDocNro,
               H001F3_A5FEIDDocSerie, H001F3_n5FEIDDocSerie, H001F3_A4FEIDDocTipoCFE, H001F3_n4FEIDDocTipoCFE, H001F3_A1EmpresaId, H001F3_A494FECompSolucionado, H001F3_n494FECompSolucionado, H001F3_A199SobreConsultaFechaHora, H001F3_A225FECabSuperaTope, H001F3_n225FECabSuperaTope,
               H001F3_A236SobreEEId, H001F3_n236SobreEEId, H001F3_A157SobreId, H001F3_n157SobreId, H001F3_A224FECabAptaResumen, H001F3_n224FECabAptaResumen, H001F3_A34FETOTTpoMoneda, H001F3_n34FETOTTpoMoneda, H001F3_A154FEError, H001F3_n154FEError,
               H001F3_A513FEFacturaEnUso, H001F3_n513FEFacturaEnUso, H001F3_A231FEHash, H001F3_n231FEHash
               }
               , new Object[] {
               H001F4_A7FEIDDocFchEmis, H001F4_n7FEIDDocFchEmis, H001F4_A104FECabFechaResumen, H001F4_n104FECabFechaResumen, H001F4_A103FECabEstadoFactura, H001F4_n103FECabEstadoFactura, H001F4_A321FEFacturaIdUnico, H001F4_n321FEFacturaIdUnico, H001F4_A179FEAdenda, H001F4_n179FEAdenda,
               H001F4_A15FEEMIRznSoc, H001F4_n15FEEMIRznSoc, H001F4_A28FERECRznSocRecep, H001F4_n28FERECRznSocRecep, H001F4_A27FERECDocRecep, H001F4_n27FERECDocRecep, H001F4_A21FEEMICdgDGISucur, H001F4_n21FEEMICdgDGISucur, H001F4_A384FERespuestaConfirmada, H001F4_n384FERespuestaConfirmada,
               H001F4_A519FEIDDOCIndCobPropia, H001F4_n519FEIDDOCIndCobPropia, H001F4_A518FEIDDOCIndPagCta3ros, H001F4_n518FEIDDOCIndPagCta3ros, H001F4_A232FEEstadoEntreEmpresas, H001F4_n232FEEstadoEntreEmpresas, H001F4_A310FEFacturaEsExterna, H001F4_n310FEFacturaEsExterna, H001F4_A3FECabId, H001F4_A2FEFechaAlta,
               H001F4_A49FETOTMntTotRetenido, H001F4_n49FETOTMntTotRetenido, H001F4_A55FETOTMntPagar, H001F4_n55FETOTMntPagar, H001F4_A48FETOTMntTotal, H001F4_n48FETOTMntTotal, H001F4_A14FEEMIRUCEmisor, H001F4_n14FEEMIRUCEmisor, H001F4_A6FEIDDocNro, H001F4_n6FEIDDocNro,
               H001F4_A5FEIDDocSerie, H001F4_n5FEIDDocSerie, H001F4_A4FEIDDocTipoCFE, H001F4_n4FEIDDocTipoCFE, H001F4_A1EmpresaId, H001F4_A494FECompSolucionado, H001F4_n494FECompSolucionado, H001F4_A199SobreConsultaFechaHora, H001F4_A225FECabSuperaTope, H001F4_n225FECabSuperaTope,
               H001F4_A236SobreEEId, H001F4_n236SobreEEId, H001F4_A157SobreId, H001F4_n157SobreId, H001F4_A224FECabAptaResumen, H001F4_n224FECabAptaResumen, H001F4_A34FETOTTpoMoneda, H001F4_n34FETOTTpoMoneda, H001F4_A154FEError, H001F4_n154FEError,
               H001F4_A513FEFacturaEnUso, H001F4_n513FEFacturaEnUso, H001F4_A231FEHash, H001F4_n231FEHash
               }
               , new Object[] {
               H001F5_AGRID_nRecordCount
               }
               , new Object[] {
               H001F6_A1EmpresaId, H001F6_A487CFERecTipoCFE, H001F6_A477CFERecSerie, H001F6_A478CFERecNro, H001F6_A479CFERecRUCEmisor, H001F6_A484CFERecTotalRetenido, H001F6_A483CFERecMontoTotal, H001F6_A485CFERecEstado
               }
            }
         );
         // This replaces the MinValue placeholder with the current date taken from the context.
         // Right after it, AV117Pgmname, which was reset to empty earlier, gets its fixed program
         // name.
         Gx_date = DateTimeUtil.Today( context);
         /* GeneXus formulas. */
         AV117Pgmname = "WWFacturaElectronica";
         // The context error code is reset to 0 at the end of initialization, after the provider
         // has been built.
         context.Gx_err = 0;
         // Five controls are disabled here. Two are disabled through the Enabled property of their
         // control objects, and three through the matching _Enabled fields. Because these steps
         // come last, they are the final state this method leaves for those controls.
         cmbavComprobantesexternos.Enabled = 0;
         chkavError.Enabled = 0;
         edtavFetotmntpagar_Enabled = 0;
         edtavCferecestado_Enabled = 0;
         edtavSubfefacturaidunico_Enabled = 0;
      }
	}
}
