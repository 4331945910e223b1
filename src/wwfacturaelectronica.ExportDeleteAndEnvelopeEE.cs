/*
 * Event handlers for the electronic-invoice work-with page. Three handlers run export procedures
 * with the page's filter variables, then either send the browser to the produced file or show the
 * returned error message. One removes the current row through prceliminarcontingencia, and one
 * walks a database cursor over the filtered invoices, calling prcgenerarsobreee for each
 * qualifying row. All handlers share the AV filter fields of the partial class; the exports take
 * those fields by reference, so after each call the current values are pushed back to the browser
 * before the result is handled. The two data-changing handlers act only when the context's role id
 * is 1.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Messaging;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
namespace GeneXus.Programs {
   public partial class wwfacturaelectronica : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Runs the exportwwfacturaelectronica procedure with every filter variable plus the
      /// AV105InformeDGI value and the AV106TipoDocumento value, then refreshes the filters on the
      /// client and either offers the file or lists the error.
      /// </summary>
      protected void E161F2( )
      {
         // The procedure takes this argument through the shared GXt_int3 field by reference, so
         // the short AV106TipoDocumento is copied in first and converted back from it afterwards.
         GXt_int3 = AV106TipoDocumento;
         // Filters go in by reference, so the procedure can change them; the file name and the
         // error text come back as out values and decide the branch below.
         new exportwwfacturaelectronica(context ).execute( ref  AV31empresaID, ref  AV18FECabEstadoFactura, ref  AV79FEEmiRznSoc, ref  AV57FEEstadoEntreEmpresas, ref  AV58FEFacturaIDUnico, ref  AV27FEFechaAltaFin, ref  AV26FEFechaAltaIni, ref  AV99FEFechaResumenIni, ref  AV100FEFechaResumenFin, ref  AV16FEIDDocNro, ref  AV17FEIDDocSerie, ref  AV14FEIDDocTipoCFE, ref  AV78FERECDOCRECEP, ref  AV25FERecRznSocRecep, ref  AV42SucursalCodDgiSuc, ref  AV80FECabIdFiltro, ref  AV74SoloConError, ref  AV56FERespuestaConfirmada, ref  AV32ComprobantesExternos, out  AV89ExcelFilename, out  AV90ErrorMessage, AV105InformeDGI, ref  GXt_int3) ;
         // Convert.ToInt16 throws OverflowException if the procedure leaves a value outside the
         // short range in GXt_int3.
         AV106TipoDocumento = Convert.ToInt16(GXt_int3);
         // Each filter value is sent back through the Ajax response so the browser shows what the
         // procedure left in it, including any change made by the ref call.
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV58FEFacturaIDUnico", AV58FEFacturaIDUnico);
         // Dates go to the client formatted with the "99/99/99" picture, that is, two digits per
         // part, not as raw date values.
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV99FEFechaResumenIni", context.localUtil.Format(AV99FEFechaResumenIni, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV100FEFechaResumenFin", context.localUtil.Format(AV100FEFechaResumenFin, "99/99/99"));
         // Numbers are written into a fixed width and left-trimmed; for example, document number
         // 1234 becomes "   1234" at width 7 and is sent as "1234".
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV78FERECDOCRECEP", AV78FERECDOCRECEP);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrim( StringUtil.Str( (decimal)(AV42SucursalCodDgiSuc), 4, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV80FECabIdFiltro), 15, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV74SoloConError", AV74SoloConError);
         // This single-digit value is sent without LTrim, because a width of 1 leaves no padding
         // for a one-digit value.
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( (decimal)(AV56FERespuestaConfirmada), 1, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32ComprobantesExternos", StringUtil.BoolToStr( AV32ComprobantesExternos));
         // Only this handler and E201F2 send AV106TipoDocumento back, because only they pass it to
         // the procedure.
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV106TipoDocumento", StringUtil.Str( (decimal)(AV106TipoDocumento), 1, 0));
         // A non-empty file name is taken as success; an empty name means the export produced
         // nothing and the error text is shown instead.
         if ( StringUtil.StrCmp(AV89ExcelFilename, "") != 0 )
         {
            // Setting wjLoc makes the response move the browser to the link built from the file
            // name; wjLocDisableFrm is cleared together with it.
            context.wjLoc = formatLink(AV89ExcelFilename) ;
            context.wjLocDisableFrm = 0 ;
         }
         else
         {
            // The error text comes from the procedure as is; if it is also empty, an empty message
            // is added to the list.
            GX_msglist.addItem(AV90ErrorMessage);
         }
      }

      /// <summary>
      /// Runs the same export as E161F2, but with the literal "S" where E161F2 passes
      /// AV105InformeDGI, and with AV104FEIDDOCIndCobPropia as the last argument instead of
      /// AV106TipoDocumento.
      /// </summary>
      protected void E171F2( )
      {
         // The boolean flag is sent through the short GXt_int3 by reference: false becomes 0 and
         // true becomes 1.
         GXt_int3 = Convert.ToInt16(AV104FEIDDOCIndCobPropia);
         new exportwwfacturaelectronica(context ).execute( ref  AV31empresaID, ref  AV18FECabEstadoFactura, ref  AV79FEEmiRznSoc, ref  AV57FEEstadoEntreEmpresas, ref  AV58FEFacturaIDUnico, ref  AV27FEFechaAltaFin, ref  AV26FEFechaAltaIni, ref  AV99FEFechaResumenIni, ref  AV100FEFechaResumenFin, ref  AV16FEIDDocNro, ref  AV17FEIDDocSerie, ref  AV14FEIDDocTipoCFE, ref  AV78FERECDOCRECEP, ref  AV25FERecRznSocRecep, ref  AV42SucursalCodDgiSuc, ref  AV80FECabIdFiltro, ref  AV74SoloConError, ref  AV56FERespuestaConfirmada, ref  AV32ComprobantesExternos, out  AV89ExcelFilename, out  AV90ErrorMessage, "S", ref  GXt_int3) ;
         // Convert.ToBoolean turns any nonzero value the procedure leaves in GXt_int3 back into
         // true, and 0 into false.
         AV104FEIDDOCIndCobPropia = Convert.ToBoolean(GXt_int3);
         // The flag itself is not pushed to the client here; only the shared filter values are.
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV58FEFacturaIDUnico", AV58FEFacturaIDUnico);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV99FEFechaResumenIni", context.localUtil.Format(AV99FEFechaResumenIni, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV100FEFechaResumenFin", context.localUtil.Format(AV100FEFechaResumenFin, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV78FERECDOCRECEP", AV78FERECDOCRECEP);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrim( StringUtil.Str( (decimal)(AV42SucursalCodDgiSuc), 4, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV80FECabIdFiltro), 15, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV74SoloConError", AV74SoloConError);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( (decimal)(AV56FERespuestaConfirmada), 1, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32ComprobantesExternos", StringUtil.BoolToStr( AV32ComprobantesExternos));
         // The result is handled the same way as in E161F2: redirect to the file when a name came
         // back, otherwise show the error message.
         if ( StringUtil.StrCmp(AV89ExcelFilename, "") != 0 )
         {
            context.wjLoc = formatLink(AV89ExcelFilename) ;
            context.wjLocDisableFrm = 0 ;
         }
         else
         {
            GX_msglist.addItem(AV90ErrorMessage);
         }
      }

      /// <summary>
      /// Exports through exportwwfacturaiva with the same filters but without the AV105InformeDGI
      /// value or the trailing reference argument, so no extra variable needs copying or
      /// refreshing.
      /// </summary>
      protected void E181F2( )
      {
         // The filters go by reference and can be changed by the procedure, so they are re-sent
         // below, just as in the other exports.
         new exportwwfacturaiva(context ).execute( ref  AV31empresaID, ref  AV18FECabEstadoFactura, ref  AV79FEEmiRznSoc, ref  AV57FEEstadoEntreEmpresas, ref  AV58FEFacturaIDUnico, ref  AV27FEFechaAltaFin, ref  AV26FEFechaAltaIni, ref  AV99FEFechaResumenIni, ref  AV100FEFechaResumenFin, ref  AV16FEIDDocNro, ref  AV17FEIDDocSerie, ref  AV14FEIDDocTipoCFE, ref  AV78FERECDOCRECEP, ref  AV25FERecRznSocRecep, ref  AV42SucursalCodDgiSuc, ref  AV80FECabIdFiltro, ref  AV74SoloConError, ref  AV56FERespuestaConfirmada, ref  AV32ComprobantesExternos, out  AV89ExcelFilename, out  AV90ErrorMessage) ;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV58FEFacturaIDUnico", AV58FEFacturaIDUnico);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV99FEFechaResumenIni", context.localUtil.Format(AV99FEFechaResumenIni, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV100FEFechaResumenFin", context.localUtil.Format(AV100FEFechaResumenFin, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV78FERECDOCRECEP", AV78FERECDOCRECEP);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrim( StringUtil.Str( (decimal)(AV42SucursalCodDgiSuc), 4, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV80FECabIdFiltro), 15, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV74SoloConError", AV74SoloConError);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( (decimal)(AV56FERespuestaConfirmada), 1, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32ComprobantesExternos", StringUtil.BoolToStr( AV32ComprobantesExternos));
         // An empty file name again selects the error branch.
         if ( StringUtil.StrCmp(AV89ExcelFilename, "") != 0 )
         {
            context.wjLoc = formatLink(AV89ExcelFilename) ;
            context.wjLocDisableFrm = 0 ;
         }
         else
         {
            GX_msglist.addItem(AV90ErrorMessage);
         }
      }

      /// <summary>
      /// Calls prceliminarcontingencia for the row held in the A fields, keyed by company id,
      /// header id and creation date, when the user has role 1.
      /// </summary>
      protected void E401F2( )
      {
         // Users whose role id is not 1 get a message and nothing is called.
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            // With role 1, rows whose CFE type is 200 or lower are skipped without any message;
            // only types above 200 reach the procedure.
            if ( A4FEIDDocTipoCFE > 200 )
            {
               // The three key values identify one invoice header; the A fields must already hold
               // the selected row when this event runs.
               new prceliminarcontingencia(context ).execute(  A1EmpresaId,  A3FECabId,  A2FEFechaAlta) ;
            }
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// For role 1, reads cursor 2 with the current filters and calls prcgenerarsobreee for each
      /// row that passes the in-code checks below; other users only get a message.
      /// </summary>
      protected void E191F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            // Clears the grid end-of-data flag before the cursor is opened; it is set again from
            // the cursor status once the loop ends.
            GRID_nEOF = 0;
            // Gives the dynamic cursor 2 the filter values and row fields it uses to assemble its
            // statement; the integer array is passed along with them unchanged.
            pr_default.dynParam(2, new Object[]{ new Object[]{ AV99FEFechaResumenIni, AV100FEFechaResumenFin, AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, AV91FEAdenda, AV79FEEmiRznSoc, AV32ComprobantesExternos, AV78FERECDOCRECEP, AV42SucursalCodDgiSuc, AV56FERespuestaConfirmada, AV106TipoDocumento, A104FECabFechaResumen, A4FEIDDocTipoCFE, A3FECabId, A6FEIDDocNro, A5FEIDDocSerie, A103FECabEstadoFactura, A232FEEstadoEntreEmpresas, A321FEFacturaIdUnico, A179FEAdenda, A15FEEMIRznSoc, A27FERECDocRecep, A14FEEMIRUCEmisor, A310FEFacturaEsExterna, A21FEEMICdgDGISucur, A384FERespuestaConfirmada, A519FEIDDOCIndCobPropia, A518FEIDDOCIndPagCta3ros, A28FERECRznSocRecep, AV25FERecRznSocRecep, AV74SoloConError, AV31empresaID, AV27FEFechaAltaFin, A1EmpresaId, A7FEIDDocFchEmis, AV26FEFechaAltaIni }, new int[]{ 8, 8, 2, 4, 3, 7, 7, 7, 7, 7, 7, 10, 7, 2, 2, 2, 8, 10, 2, 10, 4, 3, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 4, 10, 2, 10, 2, 10, 10, 10, 2, 10, 2, 10, 7, 10, 7, 7, 4, 8, 4, 8, 10, 8 } } ) ;
            // Builds a LIKE pattern by right-trimming the filter and padding it with '%' to the
            // column length; for example, "ACME" becomes "ACME" followed by 146 '%' characters,
            // which matches any name starting with "ACME".
            lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
            // The addenda filter gets the same treatment, padded to 20000 characters.
            lV91FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV91FEAdenda), 20000, "%");
            lV79FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV79FEEmiRznSoc), 150, "%");
            // Opens the cursor; several filters appear twice in the argument list, once as the raw
            // value and once as the padded LIKE pattern.
            pr_default.execute(2, new Object[] {AV31empresaID, AV27FEFechaAltaFin, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, AV25FERecRznSocRecep, AV74SoloConError, AV74SoloConError, AV26FEFechaAltaIni, AV99FEFechaResumenIni, AV100FEFechaResumenFin, AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, lV91FEAdenda, lV79FEEmiRznSoc, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV42SucursalCodDgiSuc});
            // Loads the three key fields of the first fetched row; the loop condition compares the
            // fetch buffers against these.
            A7FEIDDocFchEmis = H001F4_A7FEIDDocFchEmis[0]; A3FECabId = H001F4_A3FECabId[0]; A1EmpresaId = H001F4_A1EmpresaId[0];
            // Status 101 marks the cursor as exhausted, which also drives GRID_nEOF below. When
            // subGrid_Rows is nonzero, reading stops once GRID_nCurrentRecord reaches the end of
            // the current grid page.
            while ( pr_default.getStatus(2) != 101 && H001F4_A7FEIDDocFchEmis[0] == A7FEIDDocFchEmis && H001F4_A3FECabId[0] == A3FECabId && H001F4_A1EmpresaId[0] == A1EmpresaId && ((subGrid_Rows == 0) || ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) )
            {
               // BRK1F2 is false while the row is processed and set to true just before the next
               // read.
               BRK1F2 = false;
               // Each column is copied from the fetch buffer together with its n flag, which
               // records a null value for that column.
               A104FECabFechaResumen = H001F4_A104FECabFechaResumen[0];
               // A few of the read values are also pushed to the client as they are loaded,
               // formatted the same way as the filter values.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A104FECabFechaResumen", context.localUtil.Format(A104FECabFechaResumen, "99/99/99"));
               n104FECabFechaResumen = H001F4_n104FECabFechaResumen[0];
               A103FECabEstadoFactura = H001F4_A103FECabEstadoFactura[0];
               n103FECabEstadoFactura = H001F4_n103FECabEstadoFactura[0];
               A321FEFacturaIdUnico = H001F4_A321FEFacturaIdUnico[0];
               n321FEFacturaIdUnico = H001F4_n321FEFacturaIdUnico[0];
               A179FEAdenda = H001F4_A179FEAdenda[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A179FEAdenda", A179FEAdenda);
               n179FEAdenda = H001F4_n179FEAdenda[0];
               A15FEEMIRznSoc = H001F4_A15FEEMIRznSoc[0];
               n15FEEMIRznSoc = H001F4_n15FEEMIRznSoc[0];
               A28FERECRznSocRecep = H001F4_A28FERECRznSocRecep[0];
               n28FERECRznSocRecep = H001F4_n28FERECRznSocRecep[0];
               A27FERECDocRecep = H001F4_A27FERECDocRecep[0];
               n27FERECDocRecep = H001F4_n27FERECDocRecep[0];
               A21FEEMICdgDGISucur = H001F4_A21FEEMICdgDGISucur[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A21FEEMICdgDGISucur", StringUtil.LTrim( StringUtil.Str( (decimal)(A21FEEMICdgDGISucur), 4, 0)));
               n21FEEMICdgDGISucur = H001F4_n21FEEMICdgDGISucur[0];
               A384FERespuestaConfirmada = H001F4_A384FERespuestaConfirmada[0];
               n384FERespuestaConfirmada = H001F4_n384FERespuestaConfirmada[0];
               A519FEIDDOCIndCobPropia = H001F4_A519FEIDDOCIndCobPropia[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A519FEIDDOCIndCobPropia", StringUtil.Str( (decimal)(A519FEIDDOCIndCobPropia), 1, 0));
               n519FEIDDOCIndCobPropia = H001F4_n519FEIDDOCIndCobPropia[0];
               A518FEIDDOCIndPagCta3ros = H001F4_A518FEIDDOCIndPagCta3ros[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A518FEIDDOCIndPagCta3ros", StringUtil.Str( (decimal)(A518FEIDDOCIndPagCta3ros), 1, 0));
               n518FEIDDOCIndPagCta3ros = H001F4_n518FEIDDOCIndPagCta3ros[0];
               A232FEEstadoEntreEmpresas = H001F4_A232FEEstadoEntreEmpresas[0];
               n232FEEstadoEntreEmpresas = H001F4_n232FEEstadoEntreEmpresas[0];
               A310FEFacturaEsExterna = H001F4_A310FEFacturaEsExterna[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A310FEFacturaEsExterna", StringUtil.Str( (decimal)(A310FEFacturaEsExterna), 1, 0));
               n310FEFacturaEsExterna = H001F4_n310FEFacturaEsExterna[0];
               A2FEFechaAlta = H001F4_A2FEFechaAlta[0];
               A49FETOTMntTotRetenido = H001F4_A49FETOTMntTotRetenido[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A49FETOTMntTotRetenido", StringUtil.LTrim( StringUtil.Str( A49FETOTMntTotRetenido, 18, 2)));
               n49FETOTMntTotRetenido = H001F4_n49FETOTMntTotRetenido[0];
               A55FETOTMntPagar = H001F4_A55FETOTMntPagar[0];
               n55FETOTMntPagar = H001F4_n55FETOTMntPagar[0];
               A48FETOTMntTotal = H001F4_A48FETOTMntTotal[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A48FETOTMntTotal", StringUtil.LTrim( StringUtil.Str( A48FETOTMntTotal, 18, 2)));
               n48FETOTMntTotal = H001F4_n48FETOTMntTotal[0];
               A14FEEMIRUCEmisor = H001F4_A14FEEMIRUCEmisor[0];
               n14FEEMIRUCEmisor = H001F4_n14FEEMIRUCEmisor[0];
               A6FEIDDocNro = H001F4_A6FEIDDocNro[0];
               n6FEIDDocNro = H001F4_n6FEIDDocNro[0];
               A5FEIDDocSerie = H001F4_A5FEIDDocSerie[0];
               n5FEIDDocSerie = H001F4_n5FEIDDocSerie[0];
               A4FEIDDocTipoCFE = H001F4_A4FEIDDocTipoCFE[0];
               n4FEIDDocTipoCFE = H001F4_n4FEIDDocTipoCFE[0];
               A494FECompSolucionado = H001F4_A494FECompSolucionado[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A494FECompSolucionado", StringUtil.BoolToStr( A494FECompSolucionado));
               n494FECompSolucionado = H001F4_n494FECompSolucionado[0];
               A225FECabSuperaTope = H001F4_A225FECabSuperaTope[0];
               n225FECabSuperaTope = H001F4_n225FECabSuperaTope[0];
               A236SobreEEId = H001F4_A236SobreEEId[0];
               n236SobreEEId = H001F4_n236SobreEEId[0];
               A157SobreId = H001F4_A157SobreId[0];
               n157SobreId = H001F4_n157SobreId[0];
               A224FECabAptaResumen = H001F4_A224FECabAptaResumen[0];
               n224FECabAptaResumen = H001F4_n224FECabAptaResumen[0];
               A34FETOTTpoMoneda = H001F4_A34FETOTTpoMoneda[0];
               n34FETOTTpoMoneda = H001F4_n34FETOTTpoMoneda[0];
               A154FEError = H001F4_A154FEError[0];
               n154FEError = H001F4_n154FEError[0];
               A513FEFacturaEnUso = H001F4_A513FEFacturaEnUso[0];
               n513FEFacturaEnUso = H001F4_n513FEFacturaEnUso[0];
               A231FEHash = H001F4_A231FEHash[0];
               n231FEHash = H001F4_n231FEHash[0];
               // Only rows that are not marked external (value 0) and whose inter-company state is
               // "FS" go on to the checks below.
               if ( A310FEFacturaEsExterna == 0 )
               {
                  if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "FS") == 0 )
                  {
                     // The issue date must lie between AV26FEFechaAltaIni and AV27FEFechaAltaFin,
                     // both inclusive, and the row must belong to AV31empresaID.
                     if ( A7FEIDDocFchEmis <= AV27FEFechaAltaFin )
                     {
                        if ( A1EmpresaId == AV31empresaID )
                        {
                           if ( A7FEIDDocFchEmis >= AV26FEFechaAltaIni )
                           {
                              // && binds tighter than ||, so this reads as one of three cases: the
                              // filter is blank; or the filter is set, the external flag is off
                              // and the receiver name matches; or the filter is set, the external
                              // flag is on and the issuer name matches. The pattern is '%' plus
                              // the filter padded to 151, so it matches anywhere in the name.
                              if ( StringUtil.Like( A28FERECRznSocRecep, StringUtil.PadR( "%" + AV25FERecRznSocRecep, 151, "%")) && ! AV32ComprobantesExternos && ( StringUtil.StrCmp(StringUtil.Trim( AV25FERecRznSocRecep), "") != 0 ) || StringUtil.Like( A15FEEMIRznSoc, StringUtil.PadR( "%" + AV25FERecRznSocRecep, 151, "%")) && AV32ComprobantesExternos && ( StringUtil.StrCmp(StringUtil.Trim( AV25FERecRznSocRecep), "") != 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( AV25FERecRznSocRecep), "") == 0 ) )
                              {
                                 // When AV74SoloConError is "S", only rows in state "ER", "BS" or
                                 // "BE" pass; any other value of AV74SoloConError lets every state
                                 // through.
                                 if ( ( ( StringUtil.StrCmp(A103FECabEstadoFactura, "ER") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "BS") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "BE") == 0 ) ) && ( StringUtil.StrCmp(AV74SoloConError, "S") == 0 ) || ( StringUtil.StrCmp(AV74SoloConError, "S") != 0 ) )
                                 {
                                    // prcgenerarsobreee returns its id through the shared
                                    // GXt_int3, which is then cast to int into AV22sobreId.
                                    GXt_int3 = AV22sobreId;
                                    // Called once for each qualifying row with that row's key, so
                                    // AV22sobreId ends up holding only the id returned for the
                                    // last row processed.
                                    new prcgenerarsobreee(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId, out  GXt_int3) ;
                                    AV22sobreId = (int)(GXt_int3);
                                 }
                              }
                           }
                        }
                     }
                  }
               }
               // The row is done; the next fetch replaces every buffer value read above.
               BRK1F2 = true;
               pr_default.readNext(2);
               // Reloads the key fields from the new fetch before the loop condition is tested
               // again.
               A7FEIDDocFchEmis = H001F4_A7FEIDDocFchEmis[0]; A3FECabId = H001F4_A3FECabId[0]; A1EmpresaId = H001F4_A1EmpresaId[0];
            }
            // GRID_nEOF becomes 1 only when the cursor was read to its end, and 0 when the loop
            // stopped because of the page limit.
            GRID_nEOF = (short)(((pr_default.getStatus(2) == 101) ? 1 : 0));
         }
         else
         {
            // Users without role 1 get this message, and the cursor is never opened.
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Same flow as E161F2, including passing AV106TipoDocumento and AV105InformeDGI, but the
      /// export is done by exportwwfacturaelectronicadetalle.
      /// </summary>
      protected void E201F2( )
      {
         // The short is sent through GXt_int3 by reference and converted back after the call, as
         // in E161F2.
         GXt_int3 = AV106TipoDocumento;
         // The filters can be changed by the procedure; the file name and the error text are
         // output only.
         new exportwwfacturaelectronicadetalle(context ).execute( ref  AV31empresaID, ref  AV18FECabEstadoFactura, ref  AV79FEEmiRznSoc, ref  AV57FEEstadoEntreEmpresas, ref  AV58FEFacturaIDUnico, ref  AV27FEFechaAltaFin, ref  AV26FEFechaAltaIni, ref  AV99FEFechaResumenIni, ref  AV100FEFechaResumenFin, ref  AV16FEIDDocNro, ref  AV17FEIDDocSerie, ref  AV14FEIDDocTipoCFE, ref  AV78FERECDOCRECEP, ref  AV25FERecRznSocRecep, ref  AV42SucursalCodDgiSuc, ref  AV80FECabIdFiltro, ref  AV74SoloConError, ref  AV56FERespuestaConfirmada, ref  AV32ComprobantesExternos, out  AV89ExcelFilename, out  AV90ErrorMessage, AV105InformeDGI, ref  GXt_int3) ;
         AV106TipoDocumento = Convert.ToInt16(GXt_int3);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV58FEFacturaIDUnico", AV58FEFacturaIDUnico);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV99FEFechaResumenIni", context.localUtil.Format(AV99FEFechaResumenIni, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV100FEFechaResumenFin", context.localUtil.Format(AV100FEFechaResumenFin, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV78FERECDOCRECEP", AV78FERECDOCRECEP);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrim( StringUtil.Str( (decimal)(AV42SucursalCodDgiSuc), 4, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV80FECabIdFiltro), 15, 0)));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV74SoloConError", AV74SoloConError);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( (decimal)(AV56FERespuestaConfirmada), 1, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32ComprobantesExternos", StringUtil.BoolToStr( AV32ComprobantesExternos));
         // AV106TipoDocumento is sent back because this procedure can change it through the
         // reference argument.
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV106TipoDocumento", StringUtil.Str( (decimal)(AV106TipoDocumento), 1, 0));
         // A file name means the browser is sent to the download link; otherwise the returned
         // error message is listed.
         if ( StringUtil.StrCmp(AV89ExcelFilename, "") != 0 )
         {
            context.wjLoc = formatLink(AV89ExcelFilename) ;
            context.wjLocDisableFrm = 0 ;
         }
         else
         {
            GX_msglist.addItem(AV90ErrorMessage);
         }
      }

   }

}
