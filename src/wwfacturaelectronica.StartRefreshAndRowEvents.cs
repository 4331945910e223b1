/*
 * Handles the setup, refresh and per-row actions of a web grid page that lists fiscal receipts for
 * one company. E221F2 checks authorization and loads the user context. It then restores filter
 * values from the web session, or defaults to a date range ending today, sets icons and tooltips,
 * and shows the batch buttons only for role id 1. E111F2 applies the page size chosen on screen,
 * runs S132 and S142, and then switches columns and controls between the external-receipts layout
 * and the own-receipts layout. The other handlers work on the current row's key fields
 * A1EmpresaId, A2FEFechaAlta and A3FECabId, either redirecting, opening a popup or calling a
 * processing procedure. Values the browser must see are sent through the httpAjaxContext
 * ajax_rsp_assign calls.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Web.WebSession;
using GeneXus.WebControls;

using GeneXus.Programs;
namespace GeneXus.Programs
{
   public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Sets up the page before the grid loads: permissions, user context, filters restored from
      /// session or defaulted, icons, tooltips and role-based button visibility, then runs
      /// subroutines S112 and S122.
      /// </summary>
      protected void E221F2( )
      {
         // The sign button starts hidden and is set again further down by the role check, so for
         // role id 1 it ends up visible.
         bttBtnfirmarcomprobante_Visible = 0;
         // Visibility is sent to the client as an integer formatted to width 5 and left-trimmed,
         // so 0 travels as "0".
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnfirmarcomprobante_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnfirmarcomprobante_Visible), 5, 0)));
         // The authorization check is keyed by AV117Pgmname; when it fails the page is redirected
         // to notauthorized.aspx with the program name URL-encoded as the query string.
         new isauthorized(context ).execute(  AV117Pgmname, out  AV5IsAuthorized) ;
         if ( ! AV5IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV117Pgmname));
            context.wjLocDisableFrm = 1;
         }
         // Each image variable gets two values: the themed image path, and a URL form of the same
         // path from GXDbFile.PathToUrl stored in the matching _GXI variable. The same image id
         // serves all these download icons.
         AV83DownloadACKCfe = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV118Downloadackcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         AV84DownloadACKSobre = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV119Downloadacksobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         AV97DownloadSobreEEACKCfe = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV120Downloadsobreeeackcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         AV98DownloadSobreEEACKSobre = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV121Downloadsobreeeacksobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         // AV6Context is loaded here and read again later for the company id and for every role id
         // 1 check in these handlers.
         new loadcontext(context ).execute( out  AV6Context) ;
         AV31empresaID = AV6Context.gxTpr_Empresaid;
         // Defaults used when no saved filter exists: 10 grid rows per page and the
         // only-with-errors filter set to "N".
         AV75filasX = 10;
         AV74SoloConError = "N";
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV74SoloConError", AV74SoloConError);
         AV81DownloadSobre = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV122Downloadsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         edtavDownloadsobre_Tooltiptext = "Descargar sobre original como fue a DGI";
         AV82DownloadSobreEE = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV123Downloadsobreee_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         edtavDownloadsobreee_Tooltiptext = "Descargar sobre original Entre Empresas";
         // Filters are restored only when the session key FECINI holds a non-blank value. A blank
         // or missing value leads to the default date range in the else branch.
         AV66FechaTxt = AV67WebSessionWWFacElec.Get("FECINI");
         if ( StringUtil.StrCmp(StringUtil.Trim( AV66FechaTxt), "") != 0 )
         {
            // Numbers are parsed with NumberUtil.Val using "." as the decimal separator and then
            // narrowed by casts to short, int or long. AV65CompExt is read here but not pushed to
            // the client.
            AV65CompExt = (short)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("COMPEXT"), "."));
            // Session dates are parsed with CToD using date format 2 and sent back to the client
            // formatted as "99/99/99".
            AV26FEFechaAltaIni = context.localUtil.CToD( AV66FechaTxt, 2);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
            AV27FEFechaAltaFin = context.localUtil.CToD( AV67WebSessionWWFacElec.Get("FECFIN"), 2);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
            AV80FECabIdFiltro = (long)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("FECABID"), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV80FECabIdFiltro), 15, 0)));
            GXt_char1 = AV18FECabEstadoFactura;
            // Only the first two characters of the session value are passed to
            // convcharadominiochar. Its output goes through the temporary GXt_char1 before it
            // lands in the filter variable.
            new convcharadominiochar(context ).execute(  StringUtil.Substring( AV67WebSessionWWFacElec.Get("ESTADO"), 1, 2), out  GXt_char1) ;
            AV18FECabEstadoFactura = GXt_char1;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
            GXt_char1 = AV57FEEstadoEntreEmpresas;
            new convcharadominiochar(context ).execute(  StringUtil.Substring( AV67WebSessionWWFacElec.Get("ESTADOEE"), 1, 2), out  GXt_char1) ;
            AV57FEEstadoEntreEmpresas = GXt_char1;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
            AV14FEIDDocTipoCFE = (short)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("TIPOCFE"), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0)));
            AV16FEIDDocNro = (int)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("IDDOCNRO"), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
            AV17FEIDDocSerie = AV67WebSessionWWFacElec.Get("IDDOCSERIE");
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
            AV42SucursalCodDgiSuc = (short)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("CODSUCDGI"), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrim( StringUtil.Str( (decimal)(AV42SucursalCodDgiSuc), 4, 0)));
            AV56FERespuestaConfirmada = (short)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("RESPCONFIRMADA"), "."));
            // Width 1 with no LTrim, so a single-digit value such as 1 is sent as "1".
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( (decimal)(AV56FERespuestaConfirmada), 1, 0));
            AV74SoloConError = AV67WebSessionWWFacElec.Get("SOLOCONERROR");
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV74SoloConError", AV74SoloConError);
            // The saved page size replaces the default of 10 and feeds subGrid_Rows below.
            AV75filasX = (short)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("FILAS"), "."));
         }
         else
         {
            // Default range: the start date is today with the time cleared, moved back 1,296,000
            // seconds (15 days of 86,400 seconds) and cleared again; the end date is today.
            GXt_dtime2 = DateTimeUtil.ResetTime( Gx_date);
            AV26FEFechaAltaIni = DateTimeUtil.ResetTime( DateTimeUtil.TAdd( GXt_dtime2, -1296000));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
            AV27FEFechaAltaFin = Gx_date;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
         }
         // This tooltip is overwritten below with "Imprimir Comprobante", so the later value is
         // the one that remains.
         edtavImprimir_Tooltiptext = "Imprimir";
         // The grid page size and the on-screen rows field both take AV75filasX, which is either
         // 10 or the restored FILAS value. E111F2 later reads the on-screen field back into
         // subGrid_Rows.
         subGrid_Rows = AV75filasX;
         AV73filas = AV75filasX;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV73filas", StringUtil.LTrim( StringUtil.Str( (decimal)(AV73filas), 3, 0)));
         AV35sincronizar = context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( ));
         AV125Sincronizar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( )));
         edtavEnviarpdf_Tooltiptext = "Enviar comprobante PDF por correo";
         AV95enviarPDF = context.GetImagePath( "6574a067-9d83-4984-bc8d-3ebf6f8ad198", "", context.GetTheme( ));
         AV126Enviarpdf_GXI = GXDbFile.PathToUrl( context.GetImagePath( "6574a067-9d83-4984-bc8d-3ebf6f8ad198", "", context.GetTheme( )));
         AV59download = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV127Download_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         edtavDownload_Tooltiptext = "Descargar XML del comprobante";
         AV15Display = context.GetImagePath( "f11923b6-6acd-4a79-bfc0-0cfc6f3bced5", "", context.GetTheme( ));
         AV128Display_GXI = GXDbFile.PathToUrl( context.GetImagePath( "f11923b6-6acd-4a79-bfc0-0cfc6f3bced5", "", context.GetTheme( )));
         edtavDisplay_Tooltiptext = "Visualizar";
         AV19GenerarCFE = context.GetImagePath( "83337a41-4b1c-40fe-aab3-8f288eed5bd9", "", context.GetTheme( ));
         AV129Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "83337a41-4b1c-40fe-aab3-8f288eed5bd9", "", context.GetTheme( )));
         edtavGenerarcfe_Tooltiptext = "";
         AV23Imprimir = context.GetImagePath( "3bb1812a-d93f-4650-86cc-ec2a360ed29c", "", context.GetTheme( ));
         AV130Imprimir_GXI = GXDbFile.PathToUrl( context.GetImagePath( "3bb1812a-d93f-4650-86cc-ec2a360ed29c", "", context.GetTheme( )));
         edtavImprimir_Tooltiptext = "Imprimir Comprobante";
         AV20GenerarSobre = context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( ));
         AV131Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( )));
         edtavGenerarsobre_Tooltiptext = "";
         // The document-type filter is reset to 0 only when no saved filter was restored, so a
         // value restored from session survives.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV66FechaTxt), "") == 0 )
         {
            AV14FEIDDocTipoCFE = 0;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0)));
         }
         // Adds the "* Todas" option with value 0 to the branch dropdown, so the reset to 0 just
         // below selects it.
         dynavSucursalcoddgisuc.addItem("0", "* Todas", 0);
         if ( StringUtil.StrCmp(StringUtil.Trim( AV66FechaTxt), "") == 0 )
         {
            AV42SucursalCodDgiSuc = 0;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrim( StringUtil.Str( (decimal)(AV42SucursalCodDgiSuc), 4, 0)));
         }
         Form.Caption = "Comprobante Fiscales";
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, "FORM", "Caption", Form.Caption);
         AV101GeneraContraDocumento = context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( ));
         AV132Generacontradocumento_GXI = GXDbFile.PathToUrl( context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( )));
         edtavGeneracontradocumento_Tooltiptext = "Generar Contra Documento";
         // If S112, and then S122, sets returnInSub, the handler closes cursors 2 and 1 of
         // pr_default and returns at once. In that case the role-based button visibility and the
         // tooltip below are not applied.
         S112 ();
         if (returnInSub)
         {
            pr_default.close(2);
            pr_default.close(1);
            returnInSub = true;
            return;
         }
         S122 ();
         if (returnInSub)
         {
            pr_default.close(2);
            pr_default.close(1);
            returnInSub = true;
            return;
         }
         // Only role id 1 gets the five batch buttons (generate, query, sign, accept all, accept
         // without errors). Every other role has them hidden, and each change is pushed to the
         // client.
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            bttBtngenerarsobres_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtngenerarsobres_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtngenerarsobres_Visible), 5, 0)));
            bttBtnconsultarcomprobante_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnconsultarcomprobante_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnconsultarcomprobante_Visible), 5, 0)));
            bttBtnfirmarcomprobante_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnfirmarcomprobante_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnfirmarcomprobante_Visible), 5, 0)));
            bttBtnaceptatodosloscomprobantes_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnaceptatodosloscomprobantes_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnaceptatodosloscomprobantes_Visible), 5, 0)));
            bttBtnacepcomprobantessinerror_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnacepcomprobantessinerror_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnacepcomprobantessinerror_Visible), 5, 0)));
         }
         else
         {
            bttBtngenerarsobres_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtngenerarsobres_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtngenerarsobres_Visible), 5, 0)));
            bttBtnconsultarcomprobante_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnconsultarcomprobante_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnconsultarcomprobante_Visible), 5, 0)));
            bttBtnfirmarcomprobante_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnfirmarcomprobante_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnfirmarcomprobante_Visible), 5, 0)));
            bttBtnaceptatodosloscomprobantes_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnaceptatodosloscomprobantes_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnaceptatodosloscomprobantes_Visible), 5, 0)));
            bttBtnacepcomprobantessinerror_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnacepcomprobantessinerror_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnacepcomprobantessinerror_Visible), 5, 0)));
         }
         // The tooltip is sent to the client as a property update on the image control.
         imgImage2_Tooltiptext = "Genera todos los pdf y los envia a una direccion de mail";
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, imgImage2_Internalname, "Tooltiptext", imgImage2_Tooltiptext);
      }

      /// <summary>
      /// Runs on grid refresh: applies the page size typed by the user, runs S132 and S142, then
      /// arranges the layout for external or own receipts.
      /// </summary>
      protected void E111F2( )
      {
         // Takes AV73filas, the on-screen rows field first set from AV75filasX, so a page size the
         // user changes applies on this refresh.
         subGrid_Rows = AV73filas;
         // Same early exit as in the setup handler: when a subroutine sets returnInSub, cursors 2
         // and 1 are closed and none of the visibility changes below happen.
         S132 ();
         if (returnInSub)
         {
            pr_default.close(2);
            pr_default.close(1);
            returnInSub = true;
            return;
         }
         S142 ();
         if (returnInSub)
         {
            pr_default.close(2);
            pr_default.close(1);
            returnInSub = true;
            return;
         }
         // External receipts show the issuer columns and hide the receiver columns. They also show
         // the already-answered label, the confirmed-answer combo and table 7, and hide the row
         // action columns and the invoice-state combo.
         if ( AV32ComprobantesExternos )
         {
            // Grid column flags such as these are only assigned, with no ajax_rsp_assign_prop
            // call. Form-level controls like the label, combo, table and buttons are pushed to the
            // client right away.
            edtavEnviarcorreo_Visible = 0;
            edtavConsultarenvio_Visible = 0;
            edtavGenerarcfe_Visible = 0;
            edtavGenerarsobre_Visible = 0;
            edtavGeneracontradocumento_Visible = 0;
            cmbFECabEstadoFactura.Visible = 0;
            lblTextyarespondida_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextyarespondida_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextyarespondida_Visible), 5, 0)));
            cmbavFerespuestaconfirmada.Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, cmbavFerespuestaconfirmada_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(cmbavFerespuestaconfirmada.Visible), 5, 0)));
            edtFEEMIRUCEmisor_Visible = 1;
            edtFEEMIRznSoc_Visible = 1;
            edtFERECDocRecep_Visible = 0;
            edtFERECRznSocRecep_Visible = 0;
            tblTable7_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblTable7_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTable7_Visible), 5, 0)));
            // In the external view, role id 1 gets the two accept buttons and the sync column, and
            // other roles lose them.
            if ( AV6Context.gxTpr_Rolid == 1 )
            {
               bttBtnacepcomprobantessinerror_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnacepcomprobantessinerror_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnacepcomprobantessinerror_Visible), 5, 0)));
               bttBtnaceptatodosloscomprobantes_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnaceptatodosloscomprobantes_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnaceptatodosloscomprobantes_Visible), 5, 0)));
               edtavSincronizar_Visible = 1;
            }
            else
            {
               bttBtnacepcomprobantessinerror_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnacepcomprobantessinerror_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnacepcomprobantessinerror_Visible), 5, 0)));
               bttBtnaceptatodosloscomprobantes_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnaceptatodosloscomprobantes_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnaceptatodosloscomprobantes_Visible), 5, 0)));
               edtavSincronizar_Visible = 0;
            }
         }
         else
         {
            // Own receipts show the reverse of the external layout: receiver columns and the
            // invoice-state combo are visible, and the accept buttons are hidden for every role.
            tblTable7_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblTable7_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTable7_Visible), 5, 0)));
            lblTextyarespondida_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextyarespondida_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextyarespondida_Visible), 5, 0)));
            cmbavFerespuestaconfirmada.Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, cmbavFerespuestaconfirmada_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(cmbavFerespuestaconfirmada.Visible), 5, 0)));
            cmbFECabEstadoFactura.Visible = 1;
            edtFEEMIRUCEmisor_Visible = 0;
            edtFEEMIRznSoc_Visible = 0;
            edtFERECDocRecep_Visible = 1;
            edtFERECRznSocRecep_Visible = 1;
            bttBtnacepcomprobantessinerror_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnacepcomprobantessinerror_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnacepcomprobantessinerror_Visible), 5, 0)));
            bttBtnaceptatodosloscomprobantes_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnaceptatodosloscomprobantes_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnaceptatodosloscomprobantes_Visible), 5, 0)));
            // In the own view, role id 1 gets the row action columns for mail, send query,
            // generate CFE, generate envelope, counter-document and sync. Other roles have all six
            // hidden.
            if ( AV6Context.gxTpr_Rolid == 1 )
            {
               edtavEnviarcorreo_Visible = 1;
               edtavConsultarenvio_Visible = 1;
               edtavGenerarcfe_Visible = 1;
               edtavGenerarsobre_Visible = 1;
               edtavGeneracontradocumento_Visible = 1;
               edtavSincronizar_Visible = 1;
            }
            else
            {
               edtavEnviarcorreo_Visible = 0;
               edtavConsultarenvio_Visible = 0;
               edtavGenerarcfe_Visible = 0;
               edtavGenerarsobre_Visible = 0;
               edtavGeneracontradocumento_Visible = 0;
               edtavSincronizar_Visible = 0;
            }
         }
      }

      /// <summary>
      /// Row action: runs S132 and then, based on AV32ComprobantesExternos, redirects to one of two
      /// pages with the row key as comma-separated, individually URL-encoded parameters.
      /// </summary>
      protected void E231F2( )
      {
         S132 ();
         if (returnInSub)
         {
            pr_default.close(2);
            pr_default.close(1);
            returnInSub = true;
            return;
         }
         if ( ! AV32ComprobantesExternos )
         {
            // Own receipts go to consultacomprobantesession.aspx. Besides company, date and header
            // id, this call also passes the row hash A231FEHash, right-trimmed.
            context.wjLoc = formatLink("consultacomprobantesession.aspx") + "?" + UrlEncode("" +A1EmpresaId) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode("" +A3FECabId) + "," + UrlEncode(StringUtil.RTrim(A231FEHash));
            context.wjLocDisableFrm = 1;
         }
         else
         {
            // External receipts go to aceptarcomprobantew.aspx with company, date and header id
            // only, and no hash.
            context.wjLoc = formatLink("aceptarcomprobantew.aspx") + "?" + UrlEncode("" +A1EmpresaId) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode("" +A3FECabId);
            context.wjLocDisableFrm = 1;
         }
      }

      /// <summary>
      /// Row action limited to role id 1: logs a debug message, then passes the row key to
      /// procesarcfe. Other roles get a permission message in the message list and nothing runs.
      /// </summary>
      protected void E241F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            new prcdebug(context ).execute(  "INVOCANDO FIRMADOR") ;
            GXt_char1 = AV28outFECabEstadoFactura;
            // The resulting invoice state passes through GXt_char1 into AV28outFECabEstadoFactura.
            // Nothing else in these handlers reads it.
            new procesarcfe(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId, out  GXt_char1) ;
            AV28outFECabEstadoFactura = GXt_char1;
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Row action limited to role id 1 that chooses a procedure by the row state
      /// A103FECabEstadoFactura. Example: state "PS" calls prcenviarsobre with the row's
      /// A157SobreId, while any state other than "FS", "PS" or "CT" does nothing.
      /// </summary>
      protected void E251F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            if ( StringUtil.StrCmp(A103FECabEstadoFactura, "FS") == 0 )
            {
               GXt_int3 = AV22sobreId;
               // The new envelope id comes back through GXt_int3 into AV22sobreId.
               new prcgenerarsobre(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId, out  GXt_int3) ;
               AV22sobreId = GXt_int3;
               // Only this branch commits the data stores, under the name "WWFacturaElectronica".
               // The "PS" and "CT" branches make no commit call here.
               context.CommitDataStores("WWFacturaElectronica");
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "PS") == 0 )
            {
               new prcenviarsobre(context ).execute(  A1EmpresaId,  A157SobreId) ;
            }
            else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "CT") == 0 )
            {
               new prcconsultarsobrespendientes(context ).execute(  A1EmpresaId,  A157SobreId) ;
            }
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Row action that only acts for the ten listed document type codes. For example, type 111
      /// opens the popup and type 101 does nothing.
      /// </summary>
      protected void E261F2( )
      {
         if ( ( A4FEIDDocTipoCFE == 111 ) || ( A4FEIDDocTipoCFE == 112 ) || ( A4FEIDDocTipoCFE == 113 ) || ( A4FEIDDocTipoCFE == 181 ) || ( A4FEIDDocTipoCFE == 182 ) || ( A4FEIDDocTipoCFE == 211 ) || ( A4FEIDDocTipoCFE == 212 ) || ( A4FEIDDocTipoCFE == 213 ) || ( A4FEIDDocTipoCFE == 281 ) || ( A4FEIDDocTipoCFE == 282 ) )
         {
            // Opens generarcomprobanteee.aspx as a popup with the row key. The object array names
            // the variables bound to its parameters, and DoAjaxRefresh then refreshes the page.
            context.PopUp(formatLink("generarcomprobanteee.aspx") + "?" + UrlEncode("" +A1EmpresaId) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode("" +A3FECabId), new Object[] {"A1EmpresaId","A2FEFechaAlta","A3FECabId"});
            context.DoAjaxRefresh();
         }
      }

      /// <summary>
      /// Opens consultarcomprobante.aspx as a popup for the current row and then refreshes the
      /// page.
      /// </summary>
      protected void E271F2( )
      {
         // The company parameter is AV31empresaID, taken from the user context at setup, not the
         // row's A1EmpresaId. The date and header id still come from the row.
         context.PopUp(formatLink("consultarcomprobante.aspx") + "?" + UrlEncode("" +AV31empresaID) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode("" +A3FECabId), new Object[] {"AV31empresaID","A2FEFechaAlta","A3FECabId"});
         context.DoAjaxRefresh();
      }

   }

}
