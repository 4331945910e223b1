/*
 * Part of the wwfacturaelectronica page class, this code sends extra rows of grid 172 back to the
 * browser and builds the branch selection list. gxnrGrid_newrow gives every row control a
 * four-digit row suffix, calls sendrow_1722 once per row and then appends the grid container's
 * JavaScript. GXVvSUCURSALCODDGISUC_html1F2 first has GXDLVvSUCURSALCODDGISUC_data1F2 fill the
 * shared gxdynajaxctrlcodr and gxdynajaxctrldescr lists from cursor 0, and only then copies them
 * into dynavSucursalcoddgisuc, so the data method has to run before the copy. Refresh hands off to
 * RF1F2.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Db;
using GeneXus.Data.NTier;
using GeneXus.WebControls;
using GeneXus.Data;
namespace GeneXus.Programs
{
	public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Renders grid rows from the row index nGXsfl_172_idx up to the row count nRC_Grid. The
		/// string index sGXsfl_172_idx must already match the numeric index, because the first set
		/// of control names is built from it before the loop starts.
		/// </summary>
		protected void gxnrGrid_newrow( short nRC_Grid ,
									    short nGXsfl_172_idx ,
									    string sGXsfl_172_idx ,
									    string AV101GeneraContraDocumento ,
									    string AV20GenerarSobre ,
									    string AV23Imprimir ,
									    string AV19GenerarCFE ,
									    string AV15Display ,
									    string AV59download ,
									    string AV95enviarPDF ,
									    string AV35sincronizar ,
									    string AV82DownloadSobreEE ,
									    string AV81DownloadSobre ,
									    string AV98DownloadSobreEEACKSobre ,
									    string AV97DownloadSobreEEACKCfe ,
									    string AV84DownloadACKSobre ,
									    string AV83DownloadACKCfe )
		{
			// Headers are set once, before the row loop writes anything to the response.
			GxWebStd.set_html_headers( context, 0, "", "");
			// Each control's internal name is its base name plus the row suffix, for example
			// FEHASH_0003 for row 3, which keeps the controls of different rows distinct.
			edtFEHash_Internalname = "FEHASH_"+sGXsfl_172_idx;
			edtavWarning_Internalname = "vWARNING_"+sGXsfl_172_idx;
			chkFEFacturaEnUso_Internalname = "FEFACTURAENUSO_"+sGXsfl_172_idx;
			edtavConsultarenvio_Internalname = "vCONSULTARENVIO_"+sGXsfl_172_idx;
			edtFEError_Internalname = "FEERROR_"+sGXsfl_172_idx;
			chkavError_Internalname = "vERROR_"+sGXsfl_172_idx;
			edtavEnviarcorreo_Internalname = "vENVIARCORREO_"+sGXsfl_172_idx;
			edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_172_idx;
			edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_172_idx;
			edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_172_idx;
			edtavGeneracontradocumento_Internalname = "vGENERACONTRADOCUMENTO_"+sGXsfl_172_idx;
			chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_"+sGXsfl_172_idx;
			edtavGenerarcfe_Internalname = "vGENERARCFE_"+sGXsfl_172_idx;
			edtavGenerarsobre_Internalname = "vGENERARSOBRE_"+sGXsfl_172_idx;
			edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_172_idx;
			edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_172_idx;
			edtFECabId_Internalname = "FECABID_"+sGXsfl_172_idx;
			cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_172_idx;
			edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_172_idx;
			edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_172_idx;
			edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_172_idx;
			edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_172_idx;
			edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_172_idx;
			edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_172_idx;
			edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_172_idx;
			edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_172_idx;
			edtavFetotmntpagar_Internalname = "vFETOTMNTPAGAR_"+sGXsfl_172_idx;
			edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_172_idx;
			cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_172_idx;
			edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_172_idx;
			cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_"+sGXsfl_172_idx;
			edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_"+sGXsfl_172_idx;
			edtSobreId_Internalname = "SOBREID_"+sGXsfl_172_idx;
			edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_"+sGXsfl_172_idx;
			edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_172_idx;
			edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_172_idx;
			edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_172_idx;
			edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_"+sGXsfl_172_idx;
			edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_"+sGXsfl_172_idx;
			edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_"+sGXsfl_172_idx;
			edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_172_idx;
			chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_"+sGXsfl_172_idx;
			edtavSincronizar_Internalname = "vSINCRONIZAR_"+sGXsfl_172_idx;
			edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_172_idx;
			chkavChfeuso_Internalname = "vCHFEUSO_"+sGXsfl_172_idx;
			chkFEFacturaEnUso_Internalname = "FEFACTURAENUSO_"+sGXsfl_172_idx;
			edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_172_idx;
			edtavEnviarpdf_Internalname = "vENVIARPDF_"+sGXsfl_172_idx;
			// Each pass renders one row using the names built for the current index and then moves
			// the index on. The loop ends once the index is greater than nRC_Grid.
			while ( nGXsfl_172_idx <= nRC_Grid )
			{
				sendrow_1722( ) ;
				// The index normally goes up by one. When the grid is on its last page
				// (subGrid_Islastpage is 1) and the next index would pass subGrid_Recordsperpage,
				// it goes back to 1 instead. For example, with 10 records per page, index 10
				// becomes 1 rather than 11.
				nGXsfl_172_idx = (short)(((subGrid_Islastpage==1)&&(nGXsfl_172_idx+1>subGrid_Recordsperpage( )) ? 1 : nGXsfl_172_idx+1));
				// Rebuilds the string index as four digits with leading zeros, so 7 gives 0007,
				// and keeps it in step with the numeric index.
				sGXsfl_172_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_172_idx), 4, 0), 4, "0");
				// The names are rebuilt from the new suffix, so the next sendrow_1722 call works
				// on the next row's controls.
				edtFEHash_Internalname = "FEHASH_"+sGXsfl_172_idx;
				edtavWarning_Internalname = "vWARNING_"+sGXsfl_172_idx;
				chkFEFacturaEnUso_Internalname = "FEFACTURAENUSO_"+sGXsfl_172_idx;
				edtavConsultarenvio_Internalname = "vCONSULTARENVIO_"+sGXsfl_172_idx;
				edtFEError_Internalname = "FEERROR_"+sGXsfl_172_idx;
				chkavError_Internalname = "vERROR_"+sGXsfl_172_idx;
				edtavEnviarcorreo_Internalname = "vENVIARCORREO_"+sGXsfl_172_idx;
				edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_172_idx;
				edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_172_idx;
				edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_172_idx;
				edtavGeneracontradocumento_Internalname = "vGENERACONTRADOCUMENTO_"+sGXsfl_172_idx;
				chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_"+sGXsfl_172_idx;
				edtavGenerarcfe_Internalname = "vGENERARCFE_"+sGXsfl_172_idx;
				edtavGenerarsobre_Internalname = "vGENERARSOBRE_"+sGXsfl_172_idx;
				edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_172_idx;
				edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_172_idx;
				edtFECabId_Internalname = "FECABID_"+sGXsfl_172_idx;
				cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_172_idx;
				edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_172_idx;
				edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_172_idx;
				edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_172_idx;
				edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_172_idx;
				edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_172_idx;
				edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_172_idx;
				edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_172_idx;
				edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_172_idx;
				edtavFetotmntpagar_Internalname = "vFETOTMNTPAGAR_"+sGXsfl_172_idx;
				edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_172_idx;
				cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_172_idx;
				edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_172_idx;
				cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_"+sGXsfl_172_idx;
				edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_"+sGXsfl_172_idx;
				edtSobreId_Internalname = "SOBREID_"+sGXsfl_172_idx;
				edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_"+sGXsfl_172_idx;
				edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_172_idx;
				edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_172_idx;
				edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_172_idx;
				edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_"+sGXsfl_172_idx;
				edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_"+sGXsfl_172_idx;
				edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_"+sGXsfl_172_idx;
				edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_172_idx;
				chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_"+sGXsfl_172_idx;
				edtavSincronizar_Internalname = "vSINCRONIZAR_"+sGXsfl_172_idx;
				edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_172_idx;
				chkavChfeuso_Internalname = "vCHFEUSO_"+sGXsfl_172_idx;
				chkFEFacturaEnUso_Internalname = "FEFACTURAENUSO_"+sGXsfl_172_idx;
				edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_172_idx;
				edtavEnviarpdf_Internalname = "vENVIARPDF_"+sGXsfl_172_idx;
			}
			// Once all rows are rendered, the grid container's JavaScript form is appended to the
			// web response.
			context.GX_webresponse.AddString(GridContainer.ToJavascriptSource());
		}

		protected void Refresh( )
		{
			// Refresh has no logic of its own and forwards to RF1F2.
			RF1F2( ) ;
		}

		protected void GXVvSUCURSALCODDGISUC_html1F2( SdtContext AV6Context )
		{
			// Fills the code and description lists first, because the loop below reads from them.
			GXDLVvSUCURSALCODDGISUC_data1F2( AV6Context) ;
			// The lists are read starting at index 1, so the counter starts there and runs up to
			// Count inclusive.
			gxdynajaxindex = 1;
			dynavSucursalcoddgisuc.removeAllItems();
			while ( ( gxdynajaxindex <= gxdynajaxctrlcodr.Count ) )
			{
				// Codes arrive as strings. Each one is parsed with '.' as the decimal separator,
				// narrowed to short, and written back as trimmed four-wide text, so "12" becomes
				// 12 and then "12" again.
				short GXt_int13 = (short)(NumberUtil.Val( gxdynajaxctrlcodr.Item(gxdynajaxindex), "."));
				dynavSucursalcoddgisuc.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(GXt_int13), 4, 0)), gxdynajaxctrldescr.Item(gxdynajaxindex), 0);
				gxdynajaxindex = (int)(gxdynajaxindex+1);
			}
			// With no items there is nothing to check against, so AV42SucursalCodDgiSuc keeps its
			// current value.
			if ( dynavSucursalcoddgisuc.ItemCount > 0 )
			{
				// The current branch code is passed as text to getValidValue and the result is
				// parsed back, so the variable ends up holding a value the list returns.
				// AssignAttri then publishes that value to the page.
				AV42SucursalCodDgiSuc = (short)(NumberUtil.Val( dynavSucursalcoddgisuc.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV42SucursalCodDgiSuc), 4, 0))), "."));
				AssignAttri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrimStr( (decimal)(AV42SucursalCodDgiSuc), 4, 0));
			}
		}

		protected void GXDLVvSUCURSALCODDGISUC_data1F2( SdtContext AV6Context )
		{
			// Both lists are cleared so that loading again does not add duplicate entries.
			gxdynajaxctrlcodr.Clear();
			gxdynajaxctrldescr.Clear();
			/* Using cursor H001F2 */
			pr_default.execute(0, new Object[] {AV6Context.gxTpr_Empresaid});
			// An entry with code 0 and the description Todas is added before any query rows, which
			// makes it the first option in the list.
			gxdynajaxctrlcodr.Add(StringUtil.Str( (decimal)(0), 1, 0));
			gxdynajaxctrldescr.Add("Todas");
			// Rows are read until cursor 0 reports status 101. Each row adds its branch code and
			// its right-trimmed name at the same position in the two lists, so codes and
			// descriptions stay paired by index.
			while ( (pr_default.getStatus(0) != 101) )
			{
				gxdynajaxctrlcodr.Add(StringUtil.LTrim( StringUtil.NToC( (decimal)(H001F2_A320SucursalCodDgiSuc[0]), 4, 0, ".", "")));
				gxdynajaxctrldescr.Add(StringUtil.RTrim( H001F2_A317SucursalNombre[0]));
				pr_default.readNext(0);
			}
			// Cursor 0 is closed once the loop has read all of its rows.
			pr_default.close(0);
		}
	}
}
