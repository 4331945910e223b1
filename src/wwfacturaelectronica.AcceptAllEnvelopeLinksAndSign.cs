/*
 * Event handlers for a grid page, each gated on the session's role id being 1; any other role gets
 * only a permission message. E141F2 walks every row posted back from grid 172 and points the row's
 * control-name fields at that row's suffixed inputs. It copies each posted value into the page's A
 * and AV fields, then passes the row's company id, date and record id to two procedures. Most of
 * the other handlers set context.wjLoc to a page URL built from AV31empresaID and the row's
 * A157SobreId or A236SobreEEId. E151F2 runs a single procedure for AV31empresaID.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Xml.Serialization;
namespace GeneXus.Programs {
   public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Row loop over the posted grid. All handlers share the same control-name fields, so after
      /// this runs they point at the last row read, or at row one when no rows were posted.
      /// </summary>
      protected void E141F2( )
      {
         // Role 1 is the only role that may run this; any other role skips the whole loop and gets
         // the message in the else branch.
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            // The client posts the grid's row count in the hidden field nRC_Grid. That count
            // bounds the loop below; 0 or a negative value means no row is read.
            nRC_Grid = (short)(context.localUtil.CToN( cgiGet( "nRC_Grid"), ",", "."));
            nGXsfl_172_fel_idx = 0;
            while ( nGXsfl_172_fel_idx < nRC_Grid )
            {
               // Moves to the next row number. When the grid is on its last page and the next
               // number would pass the records-per-page count, it goes back to 1. Otherwise it
               // adds 1, so with nRC_Grid = 3 and no wrap the loop reads rows 1, 2 and 3.
               nGXsfl_172_fel_idx = (short)(((subGrid_Islastpage==1)&&(nGXsfl_172_fel_idx+1>subGrid_Recordsperpage( )) ? 1 : nGXsfl_172_fel_idx+1));
               // Turns the row number into a four-digit, zero-padded suffix: 7 becomes "0007". The
               // names below then become, for example, "FEHASH_0007", the id of that row's posted
               // input.
               sGXsfl_172_fel_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( (decimal)(nGXsfl_172_fel_idx), 4, 0)), 4, "0");
               // Each control-name field is rebuilt from the suffix before any cgiGet below. A
               // read with a stale name would take the previous row's value.
               edtFEHash_Internalname = "FEHASH_"+sGXsfl_172_fel_idx ;
               edtavWarning_Internalname = "vWARNING_"+sGXsfl_172_fel_idx ;
               chkFEFacturaEnUso_Internalname = "FEFACTURAENUSO_"+sGXsfl_172_fel_idx ;
               edtavConsultarenvio_Internalname = "vCONSULTARENVIO_"+sGXsfl_172_fel_idx ;
               edtFEError_Internalname = "FEERROR_"+sGXsfl_172_fel_idx ;
               chkavError_Internalname = "vERROR_"+sGXsfl_172_fel_idx ;
               edtavEnviarcorreo_Internalname = "vENVIARCORREO_"+sGXsfl_172_fel_idx ;
               edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_172_fel_idx ;
               edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_172_fel_idx ;
               edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_172_fel_idx ;
               edtavGeneracontradocumento_Internalname = "vGENERACONTRADOCUMENTO_"+sGXsfl_172_fel_idx ;
               chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_"+sGXsfl_172_fel_idx ;
               edtavGenerarcfe_Internalname = "vGENERARCFE_"+sGXsfl_172_fel_idx ;
               edtavGenerarsobre_Internalname = "vGENERARSOBRE_"+sGXsfl_172_fel_idx ;
               edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_172_fel_idx ;
               edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_172_fel_idx ;
               edtFECabId_Internalname = "FECABID_"+sGXsfl_172_fel_idx ;
               cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_172_fel_idx ;
               edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_172_fel_idx ;
               edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_172_fel_idx ;
               edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_172_fel_idx ;
               edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_172_fel_idx ;
               edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_172_fel_idx ;
               edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_172_fel_idx ;
               edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_172_fel_idx ;
               edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_172_fel_idx ;
               edtavFetotmntpagar_Internalname = "vFETOTMNTPAGAR_"+sGXsfl_172_fel_idx ;
               edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_172_fel_idx ;
               cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_172_fel_idx ;
               edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_172_fel_idx ;
               cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_"+sGXsfl_172_fel_idx ;
               edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_"+sGXsfl_172_fel_idx ;
               edtSobreId_Internalname = "SOBREID_"+sGXsfl_172_fel_idx ;
               edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_"+sGXsfl_172_fel_idx ;
               edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_172_fel_idx ;
               edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_172_fel_idx ;
               edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_172_fel_idx ;
               edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_"+sGXsfl_172_fel_idx ;
               edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_"+sGXsfl_172_fel_idx ;
               edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_"+sGXsfl_172_fel_idx ;
               edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_172_fel_idx ;
               chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_"+sGXsfl_172_fel_idx ;
               edtavSincronizar_Internalname = "vSINCRONIZAR_"+sGXsfl_172_fel_idx ;
               edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_172_fel_idx ;
               chkavChfeuso_Internalname = "vCHFEUSO_"+sGXsfl_172_fel_idx ;
               chkFEFacturaEnUso_Internalname = "FEFACTURAENUSO_"+sGXsfl_172_fel_idx ;
               edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_172_fel_idx ;
               edtavEnviarpdf_Internalname = "vENVIARPDF_"+sGXsfl_172_fel_idx ;
               // Each A value read from the request is followed by its n flag being set to false.
               // The check before the procedure calls relies on that flag as well as on the text.
               A231FEHash = cgiGet( edtFEHash_Internalname);
               n231FEHash = false;
               AV33Warning = cgiGet( edtavWarning_Internalname);
               A513FEFacturaEnUso = StringUtil.StrToBool( cgiGet( chkFEFacturaEnUso_Internalname));
               n513FEFacturaEnUso = false;
               AV93ConsultarEnvio = cgiGet( edtavConsultarenvio_Internalname);
               A154FEError = cgiGet( edtFEError_Internalname);
               n154FEError = false;
               AV34error = StringUtil.StrToBool( cgiGet( chkavError_Internalname));
               AV24enviarCorreo = cgiGet( edtavEnviarcorreo_Internalname);
               AV23Imprimir = cgiGet( edtavImprimir_Internalname);
               AV15Display = cgiGet( edtavDisplay_Internalname);
               AV96Eliminar = cgiGet( edtavEliminar_Internalname);
               AV101GeneraContraDocumento = cgiGet( edtavGeneracontradocumento_Internalname);
               A384FERespuestaConfirmada = StringUtil.StrToBool( cgiGet( chkFERespuestaConfirmada_Internalname));
               n384FERespuestaConfirmada = false;
               AV19GenerarCFE = cgiGet( edtavGenerarcfe_Internalname);
               AV20GenerarSobre = cgiGet( edtavGenerarsobre_Internalname);
               AV59download = cgiGet( edtavDownload_Internalname);
               A1EmpresaId = (long)(context.localUtil.CToN( cgiGet( edtEmpresaId_Internalname), ",", "."));
               A3FECabId = (long)(context.localUtil.CToN( cgiGet( edtFECabId_Internalname), ",", "."));
               // For combo boxes, the control's Name and CurrentValue are also set from the posted
               // value, so the combo reflects this row. The numeric attribute is then parsed from
               // the same text.
               cmbFEIDDocTipoCFE.Name = cmbFEIDDocTipoCFE_Internalname;
               cmbFEIDDocTipoCFE.CurrentValue = cgiGet( cmbFEIDDocTipoCFE_Internalname);
               A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cgiGet( cmbFEIDDocTipoCFE_Internalname), "."));
               n4FEIDDocTipoCFE = false;
               A6FEIDDocNro = (int)(context.localUtil.CToN( cgiGet( edtFEIDDocNro_Internalname), ",", "."));
               n6FEIDDocNro = false;
               A5FEIDDocSerie = cgiGet( edtFEIDDocSerie_Internalname);
               n5FEIDDocSerie = false;
               A7FEIDDocFchEmis = context.localUtil.CToD( cgiGet( edtFEIDDocFchEmis_Internalname), 2);
               n7FEIDDocFchEmis = false;
               A14FEEMIRUCEmisor = (long)(context.localUtil.CToN( cgiGet( edtFEEMIRUCEmisor_Internalname), ",", "."));
               n14FEEMIRUCEmisor = false;
               A15FEEMIRznSoc = cgiGet( edtFEEMIRznSoc_Internalname);
               n15FEEMIRznSoc = false;
               A27FERECDocRecep = cgiGet( edtFERECDocRecep_Internalname);
               n27FERECDocRecep = false;
               A28FERECRznSocRecep = cgiGet( edtFERECRznSocRecep_Internalname);
               n28FERECRznSocRecep = false;
               A34FETOTTpoMoneda = cgiGet( edtFETOTTpoMoneda_Internalname);
               n34FETOTTpoMoneda = false;
               // Range check on the posted amount: anything below -99999999999999.99 or above
               // 999999999999999.99 is rejected. Such a value adds the GXM_badnum message against
               // vFETOTMNTPAGAR, moves focus to the field, sets wbErr and stores 0 instead.
               if ( ( context.localUtil.CToN( cgiGet( edtavFetotmntpagar_Internalname), ",", ".") < -99999999999999.99m ) || ( context.localUtil.CToN( cgiGet( edtavFetotmntpagar_Internalname), ",", ".") > 999999999999999.99m ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFETOTMNTPAGAR");
                  GX_FocusControl = edtavFetotmntpagar_Internalname;
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
                  wbErr = true;
                  // A rejected amount does not stop the loop; the row is still processed with
                  // AV102FETOTMntPagar at 0.
                  AV102FETOTMntPagar = 0;
               }
               else
               {
                  AV102FETOTMntPagar = context.localUtil.CToN( cgiGet( edtavFetotmntpagar_Internalname), ",", ".");
               }
               // The attribute copy of the amount is read with no range check, unlike the variable
               // above.
               A55FETOTMntPagar = context.localUtil.CToN( cgiGet( edtFETOTMntPagar_Internalname), ",", ".");
               n55FETOTMntPagar = false;
               cmbFECabEstadoFactura.Name = cmbFECabEstadoFactura_Internalname;
               cmbFECabEstadoFactura.CurrentValue = cgiGet( cmbFECabEstadoFactura_Internalname);
               A103FECabEstadoFactura = cgiGet( cmbFECabEstadoFactura_Internalname);
               n103FECabEstadoFactura = false;
               AV94CFERecEstado = cgiGet( edtavCferecestado_Internalname);
               cmbFEEstadoEntreEmpresas.Name = cmbFEEstadoEntreEmpresas_Internalname;
               cmbFEEstadoEntreEmpresas.CurrentValue = cgiGet( cmbFEEstadoEntreEmpresas_Internalname);
               A232FEEstadoEntreEmpresas = cgiGet( cmbFEEstadoEntreEmpresas_Internalname);
               n232FEEstadoEntreEmpresas = false;
               A224FECabAptaResumen = (short)(context.localUtil.CToN( cgiGet( edtFECabAptaResumen_Internalname), ",", "."));
               n224FECabAptaResumen = false;
               A157SobreId = (long)(context.localUtil.CToN( cgiGet( edtSobreId_Internalname), ",", "."));
               n157SobreId = false;
               AV81DownloadSobre = cgiGet( edtavDownloadsobre_Internalname);
               AV83DownloadACKCfe = cgiGet( edtavDownloadackcfe_Internalname);
               AV84DownloadACKSobre = cgiGet( edtavDownloadacksobre_Internalname);
               A236SobreEEId = (long)(context.localUtil.CToN( cgiGet( edtSobreEEId_Internalname), ",", "."));
               n236SobreEEId = false;
               AV82DownloadSobreEE = cgiGet( edtavDownloadsobreee_Internalname);
               AV97DownloadSobreEEACKCfe = cgiGet( edtavDownloadsobreeeackcfe_Internalname);
               AV98DownloadSobreEEACKSobre = cgiGet( edtavDownloadsobreeeacksobre_Internalname);
               A321FEFacturaIdUnico = cgiGet( edtFEFacturaIdUnico_Internalname);
               n321FEFacturaIdUnico = false;
               // The checkbox counts as set only when its posted text is exactly "1". "1" gives 1,
               // while "0", "" or any other text gives 0.
               A225FECabSuperaTope = (short)(StringUtil.StrCmp(cgiGet( chkFECabSuperaTope_Internalname), "1")==0 ? 1 : 0);
               n225FECabSuperaTope = false;
               AV35sincronizar = cgiGet( edtavSincronizar_Internalname);
               A2FEFechaAlta = context.localUtil.CToD( cgiGet( edtFEFechaAlta_Internalname), 2);
               AV107CHFEUso = StringUtil.StrToBool( cgiGet( chkavChfeuso_Internalname));
               A513FEFacturaEnUso = StringUtil.StrToBool( cgiGet( chkFEFacturaEnUso_Internalname));
               n513FEFacturaEnUso = false;
               AV92SubFEFacturaIDUnico = cgiGet( edtavSubfefacturaidunico_Internalname);
               AV95enviarPDF = cgiGet( edtavEnviarpdf_Internalname);
               // The first procedure runs only when the error field is not flagged through its n
               // flag and has text left after trimming trailing blanks. An error of "   "
               // therefore skips it.
               if ( ! n154FEError && ! String.IsNullOrEmpty(StringUtil.RTrim( A154FEError)) )
               {
                  // The three key values are passed by ref, so the procedure may change
                  // A1EmpresaId, A2FEFechaAlta or A3FECabId before the next call uses them.
                  new prcborrarmotivos(context ).execute( ref  A1EmpresaId, ref  A2FEFechaAlta, ref  A3FECabId) ;
               }
               // Runs for every row read, whether or not the row had error text, and always after
               // any prcborrarmotivos call for that row.
               new procesoaceptarcomprobantesee(context ).execute( ref  A1EmpresaId, ref  A2FEFechaAlta, ref  A3FECabId) ;
            }
            // A zero index here means the loop body never ran. The control names are then reset to
            // row "0001" through the separate nGXsfl_172_idx counter, so they do not keep an older
            // row's suffix.
            if ( nGXsfl_172_fel_idx == 0 )
            {
               nGXsfl_172_idx = 1;
               sGXsfl_172_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( (decimal)(nGXsfl_172_idx), 4, 0)), 4, "0");
               edtFEHash_Internalname = "FEHASH_"+sGXsfl_172_idx ;
               edtavWarning_Internalname = "vWARNING_"+sGXsfl_172_idx ;
               chkFEFacturaEnUso_Internalname = "FEFACTURAENUSO_"+sGXsfl_172_idx ;
               edtavConsultarenvio_Internalname = "vCONSULTARENVIO_"+sGXsfl_172_idx ;
               edtFEError_Internalname = "FEERROR_"+sGXsfl_172_idx ;
               chkavError_Internalname = "vERROR_"+sGXsfl_172_idx ;
               edtavEnviarcorreo_Internalname = "vENVIARCORREO_"+sGXsfl_172_idx ;
               edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_172_idx ;
               edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_172_idx ;
               edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_172_idx ;
               edtavGeneracontradocumento_Internalname = "vGENERACONTRADOCUMENTO_"+sGXsfl_172_idx ;
               chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_"+sGXsfl_172_idx ;
               edtavGenerarcfe_Internalname = "vGENERARCFE_"+sGXsfl_172_idx ;
               edtavGenerarsobre_Internalname = "vGENERARSOBRE_"+sGXsfl_172_idx ;
               edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_172_idx ;
               edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_172_idx ;
               edtFECabId_Internalname = "FECABID_"+sGXsfl_172_idx ;
               cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_172_idx ;
               edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_172_idx ;
               edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_172_idx ;
               edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_172_idx ;
               edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_172_idx ;
               edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_172_idx ;
               edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_172_idx ;
               edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_172_idx ;
               edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_172_idx ;
               edtavFetotmntpagar_Internalname = "vFETOTMNTPAGAR_"+sGXsfl_172_idx ;
               edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_172_idx ;
               cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_172_idx ;
               edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_172_idx ;
               cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_"+sGXsfl_172_idx ;
               edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_"+sGXsfl_172_idx ;
               edtSobreId_Internalname = "SOBREID_"+sGXsfl_172_idx ;
               edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_"+sGXsfl_172_idx ;
               edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_172_idx ;
               edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_172_idx ;
               edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_172_idx ;
               edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_"+sGXsfl_172_idx ;
               edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_"+sGXsfl_172_idx ;
               edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_"+sGXsfl_172_idx ;
               edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_172_idx ;
               chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_"+sGXsfl_172_idx ;
               edtavSincronizar_Internalname = "vSINCRONIZAR_"+sGXsfl_172_idx ;
               edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_172_idx ;
               chkavChfeuso_Internalname = "vCHFEUSO_"+sGXsfl_172_idx ;
               chkFEFacturaEnUso_Internalname = "FEFACTURAENUSO_"+sGXsfl_172_idx ;
               edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_172_idx ;
               edtavEnviarpdf_Internalname = "vENVIARPDF_"+sGXsfl_172_idx ;
            }
            // Resets the row counter to 1 and asks for an Ajax refresh, so the grid is redrawn
            // after the procedures have run.
            nGXsfl_172_fel_idx = 1;
            context.DoAjaxRefresh();
         }
         else
         {
            // Reached for any role id other than 1; nothing is read or run, and only the
            // permission message is added.
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Redirects to the wwsobre page with the current A157SobreId as its only query value. That
      /// id comes from the row fields set elsewhere in the class.
      /// </summary>
      protected void E321F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            // The query is the id turned to text and URL-encoded; a SobreId of 0 is still sent as
            // "0", since this handler has no zero check.
            context.wjLoc = formatLink("wwsobre.aspx") + "?" + UrlEncode(""+A157SobreId);
            // Page-view redirects in this file set wjLocDisableFrm to 1, while the download
            // redirects below set it to 0.
            context.wjLocDisableFrm = 1;
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Download redirect that passes the company id and A157SobreId as two comma-separated,
      /// separately encoded query values.
      /// </summary>
      protected void E331F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            // With no SobreId (0), the handler does nothing: no redirect and no message.
            if ( ! (0==A157SobreId) )
            {
               context.wjLoc = formatLink("adownloadsobre.aspx") + "?" + UrlEncode(""+AV31empresaID) + "," + UrlEncode(""+A157SobreId);
               context.wjLocDisableFrm = 0;
            }
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Same URL shape as the previous handler, company id then A157SobreId, aimed at
      /// adownloadacksobre. There is no zero check, so a SobreId of 0 is sent as "0".
      /// </summary>
      protected void E341F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            context.wjLoc = formatLink("adownloadacksobre.aspx") + "?" + UrlEncode(""+AV31empresaID) + "," + UrlEncode(""+A157SobreId);
            context.wjLocDisableFrm = 0;
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Same URL shape again, for adownloadackcfesobre, with no zero check on A157SobreId.
      /// </summary>
      protected void E351F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            context.wjLoc = formatLink("adownloadackcfesobre.aspx") + "?" + UrlEncode(""+AV31empresaID) + "," + UrlEncode(""+A157SobreId);
            context.wjLocDisableFrm = 0;
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Redirect to the wwsobreee page for the row's A236SobreEEId.
      /// </summary>
      protected void E361F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            // Redirects when the id is non-zero, or when the first element of the
            // H001F4_n236SobreEEId array is false. An id of 0 can therefore still redirect,
            // depending on that array's first element.
            if ( ! (0==A236SobreEEId) || ! H001F4_n236SobreEEId[0] )
            {
               context.wjLoc = formatLink("wwsobreee.aspx") + "?" + UrlEncode(""+A236SobreEEId);
               context.wjLocDisableFrm = 1;
            }
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Download redirect with the company id and A236SobreEEId as two comma-separated query
      /// values.
      /// </summary>
      protected void E371F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            // Only a non-zero A236SobreEEId leads to a redirect; unlike the neighbouring SobreEE
            // handlers, the array element is not consulted.
            if ( ! (0==A236SobreEEId) )
            {
               context.wjLoc = formatLink("adownloadsobreee.aspx") + "?" + UrlEncode(""+AV31empresaID) + "," + UrlEncode(""+A236SobreEEId);
               context.wjLocDisableFrm = 0;
            }
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Download redirect for adownloadacksobreee; it takes the same two query values and uses the
      /// same id-or-array-element condition as E361F2.
      /// </summary>
      protected void E381F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            if ( ! (0==A236SobreEEId) || ! H001F4_n236SobreEEId[0] )
            {
               context.wjLoc = formatLink("adownloadacksobreee.aspx") + "?" + UrlEncode(""+AV31empresaID) + "," + UrlEncode(""+A236SobreEEId);
               context.wjLocDisableFrm = 0;
            }
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Download redirect for adownloadackcfesobreee; it uses the same two query values and the
      /// same condition as E381F2.
      /// </summary>
      protected void E391F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            if ( ! (0==A236SobreEEId) || ! H001F4_n236SobreEEId[0] )
            {
               context.wjLoc = formatLink("adownloadackcfesobreee.aspx") + "?" + UrlEncode(""+AV31empresaID) + "," + UrlEncode(""+A236SobreEEId);
               context.wjLocDisableFrm = 0;
            }
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Hands only AV31empresaID to prcfirmartodoscomprobantes, by value, in a single call. No
      /// grid row is read, and the grid is not refreshed afterwards.
      /// </summary>
      protected void E151F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            new prcfirmartodoscomprobantes(context ).execute(  AV31empresaID) ;
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

   }

}
