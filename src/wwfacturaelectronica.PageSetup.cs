/*
 * Sets up the filter and grid controls of a web list page and serves the item list of one dynamic
 * combo as an Ajax response. PA1F2 makes sure a GX_SESSION_ID cookie exists, derives GXKey from
 * it, fills each filter combo with its code and label pairs, snaps each bound variable to a valid
 * item and sends the result to the client. It then names the per-row grid controls by appending
 * the current row suffix sGXsfl_172_idx. WE1F2 refreshes the page unless a redirect is pending and
 * closes the form when the output is wrapped. GXDLVvSUCURSALCODDGISUC1F2 turns two parallel lists,
 * code and description, into a JavaScript array literal.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Web.UI;
namespace GeneXus.Programs {
   public partial class wwfacturaelectronica : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// The redirect is checked before and after Refresh, so the closing form markup is written
      /// only when no redirect is in place once Refresh has run. It is written only when nGXWrapped
      /// is 1. Rfr0gs is set before Refresh and is not read in this method.
      /// </summary>
      protected void WE1F2( )
      {
         if ( ! GxWebStd.gx_redirect( context) )
         {
            Rfr0gs = true;
            this.Refresh();
            if ( ! GxWebStd.gx_redirect( context) )
            {
               if ( nGXWrapped == 1 )
               {
                  RenderHtmlCloseForm( ) ;
               }
            }
         }
      }

      /// <summary>
      /// All setup runs behind nDonePA, which is set to 1 only at the end. Without this guard, a
      /// second call would run every addItem again on combos that already hold their items.
      /// </summary>
      protected void PA1F2( )
      {
         if ( nDonePA == 0 )
         {
            // The cookie counts as missing when it is null, empty or only trailing blanks after
            // RTrim. In that case a new value is made by encrypting the encryption key with the
            // server key.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID")))==true)
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(System.DateTime.MinValue), "", 0);
            }
            // GXKey is read back from the cookie with Decrypt64 and the server key, the reverse of
            // the Encrypt64 call above.
            GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
            cmbavFeiddoctipocfe.Name = "vFEIDDOCTIPOCFE";
            cmbavFeiddoctipocfe.WebTags = "";
            cmbavFeiddoctipocfe.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(0), 3, 0)), "(Todos)", 0);
            cmbavFeiddoctipocfe.addItem("101", "Ticket", 0);
            cmbavFeiddoctipocfe.addItem("102", "NC Ticket", 0);
            cmbavFeiddoctipocfe.addItem("103", "ND Ticket", 0);
            cmbavFeiddoctipocfe.addItem("111", "Factura", 0);
            cmbavFeiddoctipocfe.addItem("112", "NC Factura", 0);
            cmbavFeiddoctipocfe.addItem("113", "ND Factura", 0);
            cmbavFeiddoctipocfe.addItem("121", "Factura Exportación", 0);
            cmbavFeiddoctipocfe.addItem("122", "NC Factura Exportación", 0);
            cmbavFeiddoctipocfe.addItem("123", "ND Factura Exportación", 0);
            cmbavFeiddoctipocfe.addItem("124", "Remito Exportación", 0);
            cmbavFeiddoctipocfe.addItem("131", "Ticket CA", 0);
            cmbavFeiddoctipocfe.addItem("132", "NC Ticket CA", 0);
            cmbavFeiddoctipocfe.addItem("133", "ND Ticket CA", 0);
            cmbavFeiddoctipocfe.addItem("141", "E-Factura CA", 0);
            cmbavFeiddoctipocfe.addItem("142", "NC E-Factura CA", 0);
            cmbavFeiddoctipocfe.addItem("143", "ND E-Factura CA", 0);
            cmbavFeiddoctipocfe.addItem("151", "E-Boleta", 0);
            cmbavFeiddoctipocfe.addItem("152", "NC E-Boleta", 0);
            cmbavFeiddoctipocfe.addItem("153", "ND E-Boleta", 0);
            cmbavFeiddoctipocfe.addItem("181", "Remito", 0);
            cmbavFeiddoctipocfe.addItem("182", "Resguardo", 0);
            cmbavFeiddoctipocfe.addItem("201", "Ticket (cont)", 0);
            cmbavFeiddoctipocfe.addItem("202", "NC Ticket (cont)", 0);
            cmbavFeiddoctipocfe.addItem("203", "ND Ticket (cont)", 0);
            cmbavFeiddoctipocfe.addItem("211", "Factura (cont)", 0);
            cmbavFeiddoctipocfe.addItem("212", "NC Factura (cont)", 0);
            cmbavFeiddoctipocfe.addItem("213", "ND Factura (cont)", 0);
            cmbavFeiddoctipocfe.addItem("221", "Factura Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("222", "NC Factura Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("223", "ND Factura Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("224", "Remito Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("231", "Ticke CA (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("232", "NC eTicket CA (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("233", "ND eTicket CA (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("241", "E-Factura CA (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("251", "E-Boleta (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("252", "NC E-Boleta (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("253", "ND E-Boleta (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("281", "Remito (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("282", "Resguardo (Cont)", 0);
            if ( cmbavFeiddoctipocfe.ItemCount > 0 )
            {
               // This is a round trip that keeps the variable on a listed code. For example,
               // AV14FEIDDocTipoCFE = 111 is formatted as "111", passed through getValidValue and
               // parsed back with "." as the decimal separator, giving 111 again. The same pattern
               // is used for every numeric filter combo below.
               AV14FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbavFeiddoctipocfe.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0))), "."));
               // The normalized value is sent to the client under the variable's name. LTrim drops
               // the padding that Str adds when the value is shorter than three digits, so 0 is
               // sent as "0".
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0)));
            }
            cmbavComprobantesexternos.Name = "vCOMPROBANTESEXTERNOS";
            cmbavComprobantesexternos.WebTags = "";
            cmbavComprobantesexternos.addItem(StringUtil.BoolToStr( false), "No", 0);
            cmbavComprobantesexternos.addItem(StringUtil.BoolToStr( true), "Si", 0);
            if ( cmbavComprobantesexternos.ItemCount > 0 )
            {
               // The boolean goes through BoolToStr, so its key string matches the keys added just
               // above. StrToBool then turns the chosen key back into a bool.
               AV32ComprobantesExternos = StringUtil.StrToBool( cmbavComprobantesexternos.getValidValue(StringUtil.BoolToStr( AV32ComprobantesExternos)));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32ComprobantesExternos", StringUtil.BoolToStr( AV32ComprobantesExternos));
            }
            cmbavFerespuestaconfirmada.Name = "vFERESPUESTACONFIRMADA";
            cmbavFerespuestaconfirmada.WebTags = "";
            cmbavFerespuestaconfirmada.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(0), 1, 0)), "Todos", 0);
            cmbavFerespuestaconfirmada.addItem("1", "Si", 0);
            cmbavFerespuestaconfirmada.addItem("2", "No", 0);
            if ( cmbavFerespuestaconfirmada.ItemCount > 0 )
            {
               // The keys here are single digits (0, 1, 2), so a width of 1 is enough. A wider key
               // would need a wider format both here and in the first item above.
               AV56FERespuestaConfirmada = (short)(NumberUtil.Val( cmbavFerespuestaconfirmada.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV56FERespuestaConfirmada), 1, 0))), "."));
               // Unlike the document-type filter, no LTrim is needed here, because a single digit
               // in a width of 1 has no padding.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( (decimal)(AV56FERespuestaConfirmada), 1, 0));
            }
            // This combo is only named here and gets no items in this method. Its list is sent by
            // GXDLVvSUCURSALCODDGISUC1F2.
            dynavSucursalcoddgisuc.Name = "vSUCURSALCODDGISUC";
            dynavSucursalcoddgisuc.WebTags = "";
            cmbavFecabestadofactura.Name = "vFECABESTADOFACTURA";
            cmbavFecabestadofactura.WebTags = "";
            // The blank first item lets the filter stay empty. The per-row status combo below has
            // no blank item.
            cmbavFecabestadofactura.addItem("", "", 0);
            cmbavFecabestadofactura.addItem("PF", "Pendiente de Firma", 0);
            cmbavFecabestadofactura.addItem("FS", "Fuera de Sobre", 0);
            cmbavFecabestadofactura.addItem("PS", "Pendiente en Sobre", 0);
            cmbavFecabestadofactura.addItem("CT", "Consulta Token", 0);
            cmbavFecabestadofactura.addItem("AE", "Comprobante Aceptado", 0);
            cmbavFecabestadofactura.addItem("CE", "Comprobante Observado", 0);
            cmbavFecabestadofactura.addItem("BE", "Comprobante Rechazado", 0);
            cmbavFecabestadofactura.addItem("BS", "Sobre Rechazado", 0);
            cmbavFecabestadofactura.addItem("ER", "Error", 0);
            cmbavFecabestadofactura.addItem("SL", "Solucionado", 0);
            cmbavFecabestadofactura.addItem("CA", "Contigencia Anulada", 0);
            if ( cmbavFecabestadofactura.ItemCount > 0 )
            {
               // String-keyed combos pass the variable straight to getValidValue with no numeric
               // formatting. The empty key added first is the value an unset filter keeps.
               AV18FECabEstadoFactura = cmbavFecabestadofactura.getValidValue(AV18FECabEstadoFactura);
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
            }
            chkavSoloconerror.Name = "vSOLOCONERROR";
            chkavSoloconerror.WebTags = "";
            chkavSoloconerror.Caption = "Solo con error";
            // The caption is set on the server control and also sent to the client as a property,
            // keyed by the control's internal name rather than by a variable name.
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavSoloconerror_Internalname, "Caption", chkavSoloconerror.Caption);
            // Each checkbox compares against its own CheckedValue: "N" here, "false" below and
            // "0" for chkFECabSuperaTope. Change a value only together with the data it is compared with.
            chkavSoloconerror.CheckedValue = "N";
            cmbavFeestadoentreempresas.Name = "vFEESTADOENTREEMPRESAS";
            cmbavFeestadoentreempresas.WebTags = "";
            // Like the status filter, this filter starts with an empty key so that no value has to
            // be chosen.
            cmbavFeestadoentreempresas.addItem("", "", 0);
            cmbavFeestadoentreempresas.addItem("NA", "No Aplica", 0);
            cmbavFeestadoentreempresas.addItem("FS", "Fuera de Sobre", 0);
            cmbavFeestadoentreempresas.addItem("PS", "Pendiente En Sobre", 0);
            cmbavFeestadoentreempresas.addItem("PE", "Pendiente Respuesta Email", 0);
            cmbavFeestadoentreempresas.addItem("AE", "Comprobante Aceptado", 0);
            cmbavFeestadoentreempresas.addItem("AS", "Aceptado El Sobre", 0);
            cmbavFeestadoentreempresas.addItem("BE", "Comprobante Rechazado", 0);
            cmbavFeestadoentreempresas.addItem("BS", "Sobre Rechazado", 0);
            if ( cmbavFeestadoentreempresas.ItemCount > 0 )
            {
               AV57FEEstadoEntreEmpresas = cmbavFeestadoentreempresas.getValidValue(AV57FEEstadoEntreEmpresas);
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
            }
            cmbavTipodocumento.Name = "vTIPODOCUMENTO";
            cmbavTipodocumento.WebTags = "";
            cmbavTipodocumento.addItem("0", "Ventas", 0);
            cmbavTipodocumento.addItem("1", "Cobranzas", 0);
            cmbavTipodocumento.addItem("2", "Pago por cuenta de terceros", 0);
            if ( cmbavTipodocumento.ItemCount > 0 )
            {
               // The keys 0, 1 and 2 fit the width of 1 used for the round trip.
               AV106TipoDocumento = (short)(NumberUtil.Val( cmbavTipodocumento.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV106TipoDocumento), 1, 0))), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV106TipoDocumento", StringUtil.Str( (decimal)(AV106TipoDocumento), 1, 0));
            }
            // Per-row controls get a name made of a fixed prefix plus sGXsfl_172_idx, so each grid
            // row's field has its own name. For example, with a suffix of 0005 this yields
            // FEFACTURAENUSO_0005. The name depends on the suffix at the time PA1F2 runs.
            GXCCtl = "FEFACTURAENUSO_" + sGXsfl_172_idx;
            chkFEFacturaEnUso.Name = GXCCtl;
            chkFEFacturaEnUso.WebTags = "";
            chkFEFacturaEnUso.Caption = "";
            chkFEFacturaEnUso.CheckedValue = "false";
            GXCCtl = "vERROR_" + sGXsfl_172_idx;
            chkavError.Name = GXCCtl;
            chkavError.WebTags = "";
            chkavError.Caption = "";
            chkavError.CheckedValue = "false";
            GXCCtl = "FERESPUESTACONFIRMADA_" + sGXsfl_172_idx;
            chkFERespuestaConfirmada.Name = GXCCtl;
            chkFERespuestaConfirmada.WebTags = "";
            chkFERespuestaConfirmada.Caption = "";
            chkFERespuestaConfirmada.CheckedValue = "false";
            GXCCtl = "FEIDDOCTIPOCFE_" + sGXsfl_172_idx;
            cmbFEIDDocTipoCFE.Name = GXCCtl;
            cmbFEIDDocTipoCFE.WebTags = "";
            cmbFEIDDocTipoCFE.addItem("101", "Ticket", 0);
            cmbFEIDDocTipoCFE.addItem("102", "NC Ticket", 0);
            cmbFEIDDocTipoCFE.addItem("103", "ND Ticket", 0);
            cmbFEIDDocTipoCFE.addItem("111", "Factura", 0);
            cmbFEIDDocTipoCFE.addItem("112", "NC Factura", 0);
            cmbFEIDDocTipoCFE.addItem("113", "ND Factura", 0);
            cmbFEIDDocTipoCFE.addItem("121", "Factura Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("122", "NC Factura Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("123", "ND Factura Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("124", "Remito Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("131", "Ticket CA", 0);
            cmbFEIDDocTipoCFE.addItem("132", "NC Ticket CA", 0);
            cmbFEIDDocTipoCFE.addItem("133", "ND Ticket CA", 0);
            cmbFEIDDocTipoCFE.addItem("141", "E-Factura CA", 0);
            cmbFEIDDocTipoCFE.addItem("142", "NC E-Factura CA", 0);
            cmbFEIDDocTipoCFE.addItem("143", "ND E-Factura CA", 0);
            cmbFEIDDocTipoCFE.addItem("151", "E-Boleta", 0);
            cmbFEIDDocTipoCFE.addItem("152", "NC E-Boleta", 0);
            cmbFEIDDocTipoCFE.addItem("153", "ND E-Boleta", 0);
            cmbFEIDDocTipoCFE.addItem("181", "Remito", 0);
            cmbFEIDDocTipoCFE.addItem("182", "Resguardo", 0);
            cmbFEIDDocTipoCFE.addItem("201", "Ticket (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("202", "NC Ticket (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("203", "ND Ticket (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("211", "Factura (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("212", "NC Factura (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("213", "ND Factura (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("221", "Factura Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("222", "NC Factura Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("223", "ND Factura Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("224", "Remito Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("231", "Ticke CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("232", "NC eTicket CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("233", "ND eTicket CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("241", "E-Factura CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("251", "E-Boleta (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("252", "NC E-Boleta (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("253", "ND E-Boleta (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("281", "Remito (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("282", "Resguardo (Cont)", 0);
            if ( cmbFEIDDocTipoCFE.ItemCount > 0 )
            {
               // Row fields are normalized the same way as the filter variables, but the result
               // stays in the row attribute and is not sent to the client. The flag next to it is
               // cleared right after each assignment, and the same pairing follows for the status
               // fields below.
               A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbFEIDDocTipoCFE.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0))), "."));
               n4FEIDDocTipoCFE = false;
            }
            GXCCtl = "FECABESTADOFACTURA_" + sGXsfl_172_idx;
            cmbFECabEstadoFactura.Name = GXCCtl;
            cmbFECabEstadoFactura.WebTags = "";
            // This row status combo has no empty key, so getValidValue can only settle on one of
            // the listed two-letter codes.
            cmbFECabEstadoFactura.addItem("PF", "Pendiente de Firma", 0);
            cmbFECabEstadoFactura.addItem("FS", "Fuera de Sobre", 0);
            cmbFECabEstadoFactura.addItem("PS", "Pendiente en Sobre", 0);
            cmbFECabEstadoFactura.addItem("CT", "Consulta Token", 0);
            cmbFECabEstadoFactura.addItem("AE", "Comprobante Aceptado", 0);
            cmbFECabEstadoFactura.addItem("CE", "Comprobante Observado", 0);
            cmbFECabEstadoFactura.addItem("BE", "Comprobante Rechazado", 0);
            cmbFECabEstadoFactura.addItem("BS", "Sobre Rechazado", 0);
            cmbFECabEstadoFactura.addItem("ER", "Error", 0);
            cmbFECabEstadoFactura.addItem("SL", "Solucionado", 0);
            cmbFECabEstadoFactura.addItem("CA", "Contigencia Anulada", 0);
            if ( cmbFECabEstadoFactura.ItemCount > 0 )
            {
               A103FECabEstadoFactura = cmbFECabEstadoFactura.getValidValue(A103FECabEstadoFactura);
               n103FECabEstadoFactura = false;
            }
            GXCCtl = "FEESTADOENTREEMPRESAS_" + sGXsfl_172_idx;
            cmbFEEstadoEntreEmpresas.Name = GXCCtl;
            cmbFEEstadoEntreEmpresas.WebTags = "";
            // Unlike the row status combo above, this row combo keeps the empty first item, the
            // same as its filter.
            cmbFEEstadoEntreEmpresas.addItem("", "", 0);
            cmbFEEstadoEntreEmpresas.addItem("NA", "No Aplica", 0);
            cmbFEEstadoEntreEmpresas.addItem("FS", "Fuera de Sobre", 0);
            cmbFEEstadoEntreEmpresas.addItem("PS", "Pendiente En Sobre", 0);
            cmbFEEstadoEntreEmpresas.addItem("PE", "Pendiente Respuesta Email", 0);
            cmbFEEstadoEntreEmpresas.addItem("AE", "Comprobante Aceptado", 0);
            cmbFEEstadoEntreEmpresas.addItem("AS", "Aceptado El Sobre", 0);
            cmbFEEstadoEntreEmpresas.addItem("BE", "Comprobante Rechazado", 0);
            cmbFEEstadoEntreEmpresas.addItem("BS", "Sobre Rechazado", 0);
            if ( cmbFEEstadoEntreEmpresas.ItemCount > 0 )
            {
               A232FEEstadoEntreEmpresas = cmbFEEstadoEntreEmpresas.getValidValue(A232FEEstadoEntreEmpresas);
               n232FEEstadoEntreEmpresas = false;
            }
            GXCCtl = "FECABSUPERATOPE_" + sGXsfl_172_idx;
            chkFECabSuperaTope.Name = GXCCtl;
            chkFECabSuperaTope.WebTags = "";
            chkFECabSuperaTope.Caption = "";
            // This checkbox uses "0" as its checked value, while the other row checkboxes use
            // "false".
            chkFECabSuperaTope.CheckedValue = "0";
            GXCCtl = "vCHFEUSO_" + sGXsfl_172_idx;
            chkavChfeuso.Name = GXCCtl;
            chkavChfeuso.WebTags = "";
            chkavChfeuso.Caption = "";
            chkavChfeuso.CheckedValue = "false";
            GXCCtl = "FEFACTURAENUSO_" + sGXsfl_172_idx;
            chkFEFacturaEnUso.Name = GXCCtl;
            chkFEFacturaEnUso.WebTags = "";
            chkFEFacturaEnUso.Caption = "";
            chkFEFacturaEnUso.CheckedValue = "false";
            // Focus goes to the document-type filter only on full page requests; on Ajax requests
            // the focus is left as it is.
            if ( ! context.isAjaxRequest( ) )
            {
               GX_FocusControl = cmbavFeiddoctipocfe_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            }
            nDonePA = 1;
         }
      }

      protected void dynload_actions( )
      {
      }

      /// <summary>
      /// Builds the response body in three parts: an opening, one entry per item and a closing. For
      /// example, with codes A and B and descriptions x and y, the middle part is
      /// {c:"A",d:"x"},{c:"B",d:"y"}, with the first entry preceded by whatever gxwrpcisep holds on
      /// entry. On non-Ajax requests a Cache-Control header of max-age=0 is added first.
      /// </summary>
      protected void GXDLVvSUCURSALCODDGISUC1F2( SdtContext AV6Context )
      {
         if ( ! context.isAjaxRequest( ) )
         {
            context.GX_webresponse.AppendHeader("Cache-Control", "max-age=0");
         }
         context.GX_webresponse.AddString("(new Array( new Array(");
         // This call fills gxdynajaxctrlcodr and gxdynajaxctrldescr. The loop runs up to the code
         // list's count and reads the description list at the same index, so both lists need the
         // same length.
         GXDLVvSUCURSALCODDGISUC_data1F2( AV6Context) ;
         // The lists are read with a 1-based index, so the loop runs from 1 up to and including
         // Count.
         gxdynajaxindex = 1;
         while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
         {
            // EncodeJSConstant escapes each value so it can sit inside the double-quoted
            // JavaScript strings.
            context.GX_webresponse.AddString(gxwrpcisep+"{c:\""+GXUtil.EncodeJSConstant( gxdynajaxctrlcodr.Item(gxdynajaxindex))+"\",d:\""+GXUtil.EncodeJSConstant( gxdynajaxctrldescr.Item(gxdynajaxindex))+"\"}");
            gxdynajaxindex = (int)(gxdynajaxindex+1);
            // From the second entry on, every entry is preceded by a comma, which keeps the array
            // literal valid.
            gxwrpcisep = ",";
         }
         context.GX_webresponse.AddString(")");
         // When the list is empty, ",101" is written after the empty inner array, so the body
         // becomes (new Array( new Array(),101)). With one or more items, nothing follows the
         // inner array.
         if ( gxdynajaxctrlcodr.Count == 0 )
         {
            context.GX_webresponse.AddString(",101");
         }
         context.GX_webresponse.AddString("))");
      }

   }

}
