/*
 * Sets up the work-with page for electronic invoices and later releases its resources.
 * init_default_properties gives each label, filter field, combo, check box, table, image, button,
 * the form and the grid a fixed upper-case internal name. initialize_properties calls it first,
 * then sets defaults for click scripts, visibility, enabled state, tooltips, grid styling and the
 * form's caption and colors. cleanup flushes buffered output, closes two data cursors through
 * CloseOpenCursors, and closes connections only when this object is the main program.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Http;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Encryption;
using GeneXus.WebControls;


namespace GeneXus.Programs
{
	public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		#region Initialize

		/// <summary>
		/// Only string fields and Form.Internalname are assigned here, and no control state
		/// changes, so a second call just writes the same values again. Each filter control has a
		/// nearby FILTERTEXT label name, and the numbered label names (2 to 9) keep every label
		/// distinct.
		/// </summary>
		protected void init_default_properties( )
		{
			lblTitletext_Internalname = "TITLETEXT" ;
			lblFiltertextfeiddoctipocfe_Internalname = "FILTERTEXTFEIDDOCTIPOCFE" ;
			cmbavFeiddoctipocfe_Internalname = "vFEIDDOCTIPOCFE" ;
			lblFiltertextfeiddocnro_Internalname = "FILTERTEXTFEIDDOCNRO" ;
			edtavFeiddocnro_Internalname = "vFEIDDOCNRO" ;
			lblFiltertextfeiddocserie_Internalname = "FILTERTEXTFEIDDOCSERIE" ;
			edtavFeiddocserie_Internalname = "vFEIDDOCSERIE" ;
			tblTable2_Internalname = "TABLE2" ;
			lblFiltertextfeiddoctipocfe2_Internalname = "FILTERTEXTFEIDDOCTIPOCFE2" ;
			edtavFefechaaltaini_Internalname = "vFEFECHAALTAINI" ;
			edtavFefechaaltafin_Internalname = "vFEFECHAALTAFIN" ;
			tblTable3_Internalname = "TABLE3" ;
			lblFiltertextfeiddocnro2_Internalname = "FILTERTEXTFEIDDOCNRO2" ;
			cmbavComprobantesexternos_Internalname = "vCOMPROBANTESEXTERNOS" ;
			lblTextyarespondida_Internalname = "TEXTYARESPONDIDA" ;
			cmbavFerespuestaconfirmada_Internalname = "vFERESPUESTACONFIRMADA" ;
			tblTable4_Internalname = "TABLE4" ;
			lblFiltertextfeiddoctipocfe9_Internalname = "FILTERTEXTFEIDDOCTIPOCFE9" ;
			edtavFefecharesumenini_Internalname = "vFEFECHARESUMENINI" ;
			edtavFefecharesumenfin_Internalname = "vFEFECHARESUMENFIN" ;
			tblTable5_Internalname = "TABLE5" ;
			lblFiltertextfeiddoctipocfe6_Internalname = "FILTERTEXTFEIDDOCTIPOCFE6" ;
			edtavFeemirznsoc_Internalname = "vFEEMIRZNSOC" ;
			lblFiltertextfeiddoctipocfe7_Internalname = "FILTERTEXTFEIDDOCTIPOCFE7" ;
			edtavFerecdocrecep_Internalname = "vFERECDOCRECEP" ;
			lblFiltertextfeiddoctipocfe3_Internalname = "FILTERTEXTFEIDDOCTIPOCFE3" ;
			edtavFerecrznsocrecep_Internalname = "vFERECRZNSOCRECEP" ;
			lblFiltertextfeiddoctipocfe4_Internalname = "FILTERTEXTFEIDDOCTIPOCFE4" ;
			dynavSucursalcoddgisuc_Internalname = "vSUCURSALCODDGISUC" ;
			lblFiltertextfeiddoctipocfe5_Internalname = "FILTERTEXTFEIDDOCTIPOCFE5" ;
			edtavFefacturaidunico_Internalname = "vFEFACTURAIDUNICO" ;
			lblFiltertextfeiddoctipocfe8_Internalname = "FILTERTEXTFEIDDOCTIPOCFE8" ;
			edtavFeadenda_Internalname = "vFEADENDA" ;
			lblFiltertextfecabestadofactura4_Internalname = "FILTERTEXTFECABESTADOFACTURA4" ;
			cmbavFecabestadofactura_Internalname = "vFECABESTADOFACTURA" ;
			chkavSoloconerror_Internalname = "vSOLOCONERROR" ;
			imgImage1_Internalname = "IMAGE1" ;
			lblFiltertextfecabestadofactura2_Internalname = "FILTERTEXTFECABESTADOFACTURA2" ;
			cmbavFeestadoentreempresas_Internalname = "vFEESTADOENTREEMPRESAS" ;
			lblFiltertextfecabestadofactura5_Internalname = "FILTERTEXTFECABESTADOFACTURA5" ;
			edtavFecabidfiltro_Internalname = "vFECABIDFILTRO" ;
			cmbavTipodocumento_Internalname = "vTIPODOCUMENTO" ;
			lblFiltertextfecabestadofactura3_Internalname = "FILTERTEXTFECABESTADOFACTURA3" ;
			edtavFilas_Internalname = "vFILAS" ;
			bttBtngenerarsobres2_Internalname = "BTNGENERARSOBRES2" ;
			bttBtngenerarsobres_Internalname = "BTNGENERARSOBRES" ;
			bttBtnconsultarcomprobante_Internalname = "BTNCONSULTARCOMPROBANTE" ;
			bttBtnfirmarcomprobante_Internalname = "BTNFIRMARCOMPROBANTE" ;
			bttBtnaceptatodosloscomprobantes_Internalname = "BTNACEPTATODOSLOSCOMPROBANTES" ;
			bttBtnacepcomprobantessinerror_Internalname = "BTNACEPCOMPROBANTESSINERROR" ;
			imgImage2_Internalname = "IMAGE2" ;
			edtavTo_Internalname = "vTO" ;
			tblTable7_Internalname = "TABLE7" ;
			imgExport_Internalname = "EXPORT" ;
			bttButton2_Internalname = "BUTTON2" ;
			bttButton3_Internalname = "BUTTON3" ;
			bttBtnlistarlineasdetalle_Internalname = "BTNLISTARLINEASDETALLE" ;
			tblTable1_Internalname = "TABLE1" ;
			tblTable_Internalname = "TABLE" ;
			// The form's name is set on the Form object itself rather than on a separate field
			// like the other controls.
			Form.Internalname = "FORM" ;
			subGrid_Internalname = "GRID" ;
		}

		/// <summary>
		/// Overrides the base class method and must call init_default_properties first, so the
		/// names are in place before any defaults are applied. Each property below gets one fixed
		/// starting value, and later code may change it. Jsonclick fields start as empty strings.
		/// </summary>
		public override void initialize_properties( )
		{
			init_default_properties( ) ;
			edtavEnviarpdf_Jsonclick = "" ;
			// Grid-column controls get Visible = -1 in this method, while filter-area controls
			// such as lblTextyarespondida and the action buttons get 1, and chkavError gets 0.
			edtavEnviarpdf_Visible = -1 ;
			edtavEnviarpdf_Enabled = 1 ;
			edtavSubfefacturaidunico_Jsonclick = "" ;
			edtavSubfefacturaidunico_Visible = -1 ;
			((GXWebControl)chkavChfeuso).Visible = -1;
			((GXWebControl)chkavChfeuso).Enabled = 1 ;
			// The download, delete, display and warning icon columns are each given Visible = -1
			// and Enabled = 1 in this block. Bound attribute columns such as FEFechaAlta only get
			// an empty Jsonclick.
			edtFEFechaAlta_Jsonclick = "" ;
			edtavSincronizar_Jsonclick = "" ;
			edtavSincronizar_Enabled = 1 ;
			edtFEFacturaIdUnico_Jsonclick = "" ;
			edtavDownloadsobreeeacksobre_Jsonclick = "" ;
			edtavDownloadsobreeeacksobre_Visible = -1 ;
			edtavDownloadsobreeeacksobre_Enabled = 1 ;
			edtavDownloadsobreeeackcfe_Jsonclick = "" ;
			edtavDownloadsobreeeackcfe_Visible = -1 ;
			edtavDownloadsobreeeackcfe_Enabled = 1 ;
			edtavDownloadsobreee_Jsonclick = "" ;
			edtavDownloadsobreee_Visible = -1 ;
			edtavDownloadsobreee_Enabled = 1 ;
			edtSobreEEId_Jsonclick = "" ;
			edtavDownloadacksobre_Jsonclick = "" ;
			edtavDownloadacksobre_Visible = -1 ;
			edtavDownloadacksobre_Enabled = 1 ;
			edtavDownloadackcfe_Jsonclick = "" ;
			edtavDownloadackcfe_Visible = -1 ;
			edtavDownloadackcfe_Enabled = 1 ;
			edtavDownloadsobre_Jsonclick = "" ;
			edtavDownloadsobre_Visible = -1 ;
			edtavDownloadsobre_Enabled = 1 ;
			edtSobreId_Jsonclick = "" ;
			edtFECabAptaResumen_Jsonclick = "" ;
			cmbFEEstadoEntreEmpresas_Jsonclick = "" ;
			edtavCferecestado_Jsonclick = "" ;
			cmbFECabEstadoFactura_Jsonclick = "" ;
			edtFETOTMntPagar_Jsonclick = "" ;
			edtavFetotmntpagar_Jsonclick = "" ;
			edtavFetotmntpagar_Visible = -1 ;
			edtFETOTTpoMoneda_Jsonclick = "" ;
			edtFERECRznSocRecep_Jsonclick = "" ;
			edtFERECDocRecep_Jsonclick = "" ;
			edtFEEMIRznSoc_Jsonclick = "" ;
			edtFEEMIRUCEmisor_Jsonclick = "" ;
			edtFEIDDocFchEmis_Jsonclick = "" ;
			edtFEIDDocSerie_Jsonclick = "" ;
			edtFEIDDocNro_Jsonclick = "" ;
			cmbFEIDDocTipoCFE_Jsonclick = "" ;
			edtFECabId_Jsonclick = "" ;
			edtEmpresaId_Jsonclick = "" ;
			edtavDownload_Jsonclick = "" ;
			edtavDownload_Visible = -1 ;
			edtavDownload_Enabled = 1 ;
			edtavGenerarsobre_Jsonclick = "" ;
			edtavGenerarcfe_Jsonclick = "" ;
			edtavGeneracontradocumento_Jsonclick = "" ;
			edtavEliminar_Jsonclick = "" ;
			edtavEliminar_Visible = -1 ;
			edtavEliminar_Enabled = 1 ;
			edtavDisplay_Jsonclick = "" ;
			edtavDisplay_Visible = -1 ;
			edtavDisplay_Enabled = 1 ;
			edtavEnviarcorreo_Jsonclick = "" ;
			edtavEnviarcorreo_Enabled = 1 ;
			((GXWebControl)chkavError).Visible = 0 ;
			// chkavError was hidden just above and is enabled further down, so the check box
			// starts enabled but not visible.
			edtFEError_Jsonclick = "" ;
			edtavConsultarenvio_Jsonclick = "" ;
			edtavConsultarenvio_Enabled = 1 ;
			edtavWarning_Jsonclick = "" ;
			edtavWarning_Visible = -1 ;
			edtavWarning_Enabled = 1 ;
			edtFEHash_Jsonclick = "" ;
			edtavFeiddocserie_Jsonclick = "" ;
			edtavFeiddocnro_Jsonclick = "" ;
			edtavFefechaaltafin_Jsonclick = "" ;
			edtavFefechaaltaini_Jsonclick = "" ;
			cmbavFerespuestaconfirmada_Jsonclick = "" ;
			lblTextyarespondida_Visible = 1 ;
			cmbavComprobantesexternos_Jsonclick = "" ;
			((GXWebControl)cmbavComprobantesexternos).Enabled = 0 ;
			// The combo for external documents was just set to Enabled = 0, so it starts disabled,
			// while the response-confirmed combo next to it is made visible later.
			edtavFefecharesumenfin_Jsonclick = "" ;
			edtavFefecharesumenini_Jsonclick = "" ;
			edtavTo_Jsonclick = "" ;
			// Every action button in the toolbar starts visible. Its visibility is a plain field,
			// so other code can hide it by setting the field to another value.
			bttBtnacepcomprobantessinerror_Visible = 1 ;
			bttBtnaceptatodosloscomprobantes_Visible = 1 ;
			bttBtnfirmarcomprobante_Visible = 1 ;
			bttBtnconsultarcomprobante_Visible = 1 ;
			bttBtngenerarsobres_Visible = 1 ;
			edtavFilas_Jsonclick = "" ;
			cmbavTipodocumento_Jsonclick = "" ;
			edtavFecabidfiltro_Jsonclick = "" ;
			cmbavFeestadoentreempresas_Jsonclick = "" ;
			cmbavFecabestadofactura_Jsonclick = "" ;
			edtavFeadenda_Jsonclick = "" ;
			edtavFefacturaidunico_Jsonclick = "" ;
			dynavSucursalcoddgisuc_Jsonclick = "" ;
			edtavFerecrznsocrecep_Jsonclick = "" ;
			edtavFerecdocrecep_Jsonclick = "" ;
			edtavFeemirznsoc_Jsonclick = "" ;
			cmbavFeiddoctipocfe_Jsonclick = "" ;
			// By default, grid rows can be neither collapsed nor selected.
			subGrid_Allowcollapsing = 0;
			subGrid_Allowselection = 0;
			edtavEnviarpdf_Tooltiptext = "" ;
			edtavSubfefacturaidunico_Enabled = 1 ;
			edtavDownloadsobreee_Tooltiptext = "" ;
			edtavDownloadsobre_Tooltiptext = "" ;
			edtavCferecestado_Enabled = 1 ;
			edtavFetotmntpagar_Enabled = 1 ;
			// In this group, only the download and display icons get non-empty tooltips
			// ("Descargar XML" and "Visualizar"). The other icon tooltips start empty.
			edtavDownload_Tooltiptext = "Descargar XML" ;
			edtavGenerarsobre_Tooltiptext = "" ;
			edtavGenerarsobre_Enabled = 1 ;
			edtavGenerarcfe_Tooltiptext = "" ;
			edtavGenerarcfe_Enabled = 1 ;
			edtavGeneracontradocumento_Tooltiptext = "" ;
			edtavGeneracontradocumento_Enabled = 1 ;
			edtavEliminar_Tooltiptext = "" ;
			edtavDisplay_Tooltiptext = "Visualizar" ;
			edtavImprimir_Tooltiptext = "" ;
			// The print icon starts with no link and no link target.
			edtavImprimir_Linktarget = "";
			edtavImprimir_Link = "";
			edtavEnviarcorreo_Tooltiptext = "" ;
			((GXWebControl)chkavError).Enabled = 1 ;
			// These column controls are made visible only now, after their Jsonclick and Enabled
			// values were set above. The order does not matter, because each assignment touches a
			// different field.
			edtavSincronizar_Visible = -1 ;
			edtavCferecestado_Visible = -1 ;
			((GXWebControl)cmbFECabEstadoFactura).Visible = -1 ;
			edtFERECRznSocRecep_Visible = -1 ;
			edtFERECDocRecep_Visible = -1 ;
			edtFEEMIRznSoc_Visible = -1 ;
			edtFEEMIRUCEmisor_Visible = -1 ;
			edtavGenerarsobre_Visible = -1 ;
			edtavGenerarcfe_Visible = -1 ;
			edtavGeneracontradocumento_Visible = -1 ;
			edtavEnviarcorreo_Visible = -1 ;
			edtavConsultarenvio_Visible = -1 ;
			// The grid uses the Grid_WorkWith CSS class, and its back color style, row count and
			// table visibility get fixed starting values.
			subGrid_Class = "Grid_WorkWith" ;
			subGrid_Backcolorstyle = 3;
			tblTable7_Visible = 1;
			((GXWebControl)cmbavFerespuestaconfirmada).Visible = 1;
			imgImage2_Tooltiptext = "";
			chkavSoloconerror.Caption = "" ;
			subGrid_Rows = 0 ;
			Form.Headerrawhtml = "" ;
			Form.Background = "";
			// 0xFFFFFF is white in RGB, stored here as an int.
			Form.Backcolor = (int)(0xFFFFFF);
			// This caption is the default page title shown for the form.
			Form.Caption = "Work With Factura Electronica";
			context.GX_msglist.DisplayMode = 1;
		}
		#endregion

		#region Cleanup

		/// <summary>
		/// Output is flushed before cursors and connections are closed. When IsMain is false, the
		/// connections are left open for whatever else is still using the context.
		/// </summary>
		public void cleanup( )
		{
			base.flushBuffer() ;
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
		}

		/// <summary>
		/// Closes cursor 2 and then cursor 1 on pr_default. It is called from cleanup after the
		/// buffer is flushed.
		/// </summary>
		protected void CloseOpenCursors( )
		{
			pr_default.close(2);
			pr_default.close(1);
		}
		#endregion
	}

}
