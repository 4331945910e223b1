/*
 * Loads one page of rows into the grid whose row fields carry the 172 suffix. It first sets the
 * grid container's properties and builds each row control's internal name from a four-digit row
 * suffix. Then it runs the E111F2 event and continues only if context.wjLoc is blank and
 * context.nUserReturn is not 1. Next it opens cursor 1 with the screen's filter variables and
 * copies each fetched row into the A- and n-prefixed class fields, handing every row to E281F2. If
 * records were skipped but the row index never moved, it rewinds to the first page and reads once
 * more through cursor 2. WB1F0 closes the work; all state lives in fields shared with the rest of
 * the partial class.
 */
using System ;
using System.Web.UI;
using System.Security;
using System.Web;
using System.Xml.XPath;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Web.UI.WebControls;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Programs.wwpbaseobjects;
using GeneXus.Programs.procesos;
namespace GeneXus.Programs {
   public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Fills the grid for the current request. Row data flows from the cursor buffers into the
      /// class fields, where E281F2 reads it row by row. Paging is driven by GRID_nCurrentRecord,
      /// GRID_nFirstRecordOnPage and subGrid_Recordsperpage(), but this method never increments
      /// GRID_nCurrentRecord itself. Any progress through a page therefore depends on E281F2 or
      /// other members. The method returns nothing; its effects are the grid contents, the values
      /// pushed into the Ajax response, and the paging flags it leaves set.
      /// </summary>
      protected void RF1F2( )
      {
         // The container is described before any row is produced: an empty component context and
         // no master page. Its page size comes from subGrid_Recordsperpage(), the same function
         // that bounds both read loops below, so the container and the loops agree on how many
         // rows make a page.
         GridContainer.AddObjectProperty("GridName", "Grid");
         GridContainer.AddObjectProperty("CmpContext", "");
         GridContainer.AddObjectProperty("InMasterPage", "false");
         GridContainer.PageSize = subGrid_Recordsperpage( ) ;
         // wbStart is set to 172 here and wbEnd is set to 172 at the end of the load. Both match
         // the number used in the nGXsfl_172_idx row fields.
         wbStart = (short)(172);
         // The row index starts at 1. The suffix is that index as a four-digit, zero-padded
         // string. For example, Str(1, 4, 0) gives "   1", LTrim gives "1", and PadL to width 4
         // with '0' gives "0001". An index of 27 would give "0027".
         nGXsfl_172_idx = 1;
         sGXsfl_172_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( (decimal)(nGXsfl_172_idx), 4, 0)), 4, "0");
         // Each row control's internal name is a fixed prefix plus the suffix. With the suffix
         // "0001", this gives "FEHASH_0001", "vWARNING_0001" and so on. These are the names for
         // the row the index currently points at.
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
         edtavGenerarcfe_Internalname = "vGENERARCFE_"+sGXsfl_172_idx;
         edtavGenerarsobre_Internalname = "vGENERARSOBRE_"+sGXsfl_172_idx;
         chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_"+sGXsfl_172_idx;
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
         /* Execute user event: E111F2 */
         E111F2 ();
         // E111F2 has just run, and this test decides whether the grid is loaded at all. A
         // non-blank context.wjLoc, or context.nUserReturn equal to 1, skips everything below,
         // including both cursors and the closing WB1F0 call.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
         {
            // The internal names are built again from whatever sGXsfl_172_idx holds after E111F2.
            // This keeps them consistent with the suffix at the moment the rows are read.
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
            // Cursor 1's dynamic parameters are set before it is executed. The list holds the AV
            // filter variables, then the A-prefixed row fields, which still carry whatever values
            // they had before this read, and then the remaining AV and A values. The integer array
            // is handed over unchanged alongside them.
            pr_default.dynParam(1, new Object[]{ new Object[]{
                                                 AV99FEFechaResumenIni ,
                                                 AV100FEFechaResumenFin ,
                                                 AV14FEIDDocTipoCFE ,
                                                 AV80FECabIdFiltro ,
                                                 AV16FEIDDocNro ,
                                                 AV17FEIDDocSerie ,
                                                 AV18FECabEstadoFactura ,
                                                 AV57FEEstadoEntreEmpresas ,
                                                 AV58FEFacturaIDUnico ,
                                                 AV91FEAdenda ,
                                                 AV79FEEmiRznSoc ,
                                                 AV32ComprobantesExternos ,
                                                 AV78FERECDOCRECEP ,
                                                 AV42SucursalCodDgiSuc ,
                                                 AV56FERespuestaConfirmada ,
                                                 AV106TipoDocumento ,
                                                 A104FECabFechaResumen ,
                                                 A4FEIDDocTipoCFE ,
                                                 A3FECabId ,
                                                 A6FEIDDocNro ,
                                                 A5FEIDDocSerie ,
                                                 A103FECabEstadoFactura ,
                                                 A232FEEstadoEntreEmpresas ,
                                                 A321FEFacturaIdUnico ,
                                                 A179FEAdenda ,
                                                 A15FEEMIRznSoc ,
                                                 A27FERECDocRecep ,
                                                 A14FEEMIRUCEmisor ,
                                                 A310FEFacturaEsExterna ,
                                                 A21FEEMICdgDGISucur ,
                                                 A384FERespuestaConfirmada ,
                                                 A519FEIDDOCIndCobPropia ,
                                                 A518FEIDDOCIndPagCta3ros ,
                                                 A28FERECRznSocRecep ,
                                                 AV25FERecRznSocRecep ,
                                                 AV74SoloConError ,
                                                 AV31empresaID ,
                                                 AV27FEFechaAltaFin ,
                                                 A1EmpresaId ,
                                                 A7FEIDDocFchEmis ,
                                                 AV26FEFechaAltaIni } ,
                                                 new int[]{
                                                 8, 8, 2, 4, 3, 7, 7, 7, 7, 7, 7, 10, 7, 2, 2, 2, 8, 10, 2, 10, 4, 3, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 4, 10, 2, 10, 2, 10, 10, 10, 2, 10, 2, 10, 7, 10, 7, 7, 4, 8, 4, 8, 10, 8
                                                 }
            } ) ;
            // The recipient-name filter is right-trimmed and padded with '%' to 150 characters.
            // For example, "Acme  " becomes "Acme" followed by 146 '%' characters. The padded
            // copy, lV25FERecRznSocRecep, is what goes into the cursor parameters, together with
            // the unpadded AV25FERecRznSocRecep.
            lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
            // The Ajax response receives the original AV value, not the padded copy, so the client
            // never sees the '%' characters.
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
            // The adenda filter uses the same trim-and-pad rule but with a width of 20000. For
            // example, "ABC" becomes "ABC" followed by 19997 '%' characters.
            lV91FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV91FEAdenda), 20000, "%");
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV91FEAdenda", AV91FEAdenda);
            // The issuer-name filter is padded to 150 characters, the same width as the
            // recipient-name filter at the top of this group.
            lV79FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV79FEEmiRznSoc), 150, "%");
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
            /* Using cursor H001F3 */
            pr_default.execute(1, new Object[] {AV31empresaID, AV27FEFechaAltaFin, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, AV25FERecRznSocRecep, AV74SoloConError, AV74SoloConError, AV26FEFechaAltaIni, AV99FEFechaResumenIni, AV100FEFechaResumenFin, AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, lV91FEAdenda, lV79FEEmiRznSoc, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV42SucursalCodDgiSuc});
            // After execute, the row index goes back to 1 and GRID_nEOF to 0. Nothing in the loop
            // below assigns nGXsfl_172_idx, so any later change to it comes from E281F2. That is
            // what the retry test after the loop relies on.
            nGXsfl_172_idx = 1;
            GRID_nEOF = (short)(0);
            // Reading continues until cursor 1 reports status 101, or until the page is full. A
            // subGrid_Rows of 0 removes the page limit. Otherwise, with GRID_nFirstRecordOnPage at
            // 20 and 10 records per page, rows are read while GRID_nCurrentRecord is below 30.
            while ( ( (pr_default.getStatus(1) != 101) ) && ( ( subGrid_Rows == 0 ) || ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) )
            {
               // BRK1F2 is cleared for every row. E281F2 can set it, and that decides whether the
               // cursor is advanced at the bottom of the loop.
               BRK1F2 = false;
               // Each column comes from element [0] of its H001F3 buffer, the row the cursor
               // currently holds. Most values are paired with an n-prefixed flag copied from the
               // matching buffer. A3FECabId, A2FEFechaAlta, A1EmpresaId and
               // A199SobreConsultaFechaHora have no flag copied here.
               A7FEIDDocFchEmis = H001F3_A7FEIDDocFchEmis[0];
               n7FEIDDocFchEmis = H001F3_n7FEIDDocFchEmis[0];
               A104FECabFechaResumen = H001F3_A104FECabFechaResumen[0];
               // The summary date is pushed to the Ajax response as text, using the "99/99/99"
               // picture.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A104FECabFechaResumen", context.localUtil.Format(A104FECabFechaResumen, "99/99/99"));
               n104FECabFechaResumen = H001F3_n104FECabFechaResumen[0];
               A103FECabEstadoFactura = H001F3_A103FECabEstadoFactura[0];
               n103FECabEstadoFactura = H001F3_n103FECabEstadoFactura[0];
               A321FEFacturaIdUnico = H001F3_A321FEFacturaIdUnico[0];
               n321FEFacturaIdUnico = H001F3_n321FEFacturaIdUnico[0];
               A179FEAdenda = H001F3_A179FEAdenda[0];
               // The adenda text is sent to the response as it stands, with no formatting call.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A179FEAdenda", A179FEAdenda);
               n179FEAdenda = H001F3_n179FEAdenda[0];
               A15FEEMIRznSoc = H001F3_A15FEEMIRznSoc[0];
               n15FEEMIRznSoc = H001F3_n15FEEMIRznSoc[0];
               A28FERECRznSocRecep = H001F3_A28FERECRznSocRecep[0];
               n28FERECRznSocRecep = H001F3_n28FERECRznSocRecep[0];
               A27FERECDocRecep = H001F3_A27FERECDocRecep[0];
               n27FERECDocRecep = H001F3_n27FERECDocRecep[0];
               A21FEEMICdgDGISucur = H001F3_A21FEEMICdgDGISucur[0];
               // The branch code is sent as Str with width 4 and no decimals, then left-trimmed.
               // For example, 12 gives "  12" and then "12".
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A21FEEMICdgDGISucur", StringUtil.LTrim( StringUtil.Str( (decimal)(A21FEEMICdgDGISucur), 4, 0)));
               n21FEEMICdgDGISucur = H001F3_n21FEEMICdgDGISucur[0];
               A384FERespuestaConfirmada = H001F3_A384FERespuestaConfirmada[0];
               n384FERespuestaConfirmada = H001F3_n384FERespuestaConfirmada[0];
               A519FEIDDOCIndCobPropia = H001F3_A519FEIDDOCIndCobPropia[0];
               // This indicator, and the two at 216 and 221, are sent with Str at width 1 and no
               // decimals, so a value of 1 is sent as "1".
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A519FEIDDOCIndCobPropia", StringUtil.Str( (decimal)(A519FEIDDOCIndCobPropia), 1, 0));
               n519FEIDDOCIndCobPropia = H001F3_n519FEIDDOCIndCobPropia[0];
               A518FEIDDOCIndPagCta3ros = H001F3_A518FEIDDOCIndPagCta3ros[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A518FEIDDOCIndPagCta3ros", StringUtil.Str( (decimal)(A518FEIDDOCIndPagCta3ros), 1, 0));
               n518FEIDDOCIndPagCta3ros = H001F3_n518FEIDDOCIndPagCta3ros[0];
               A232FEEstadoEntreEmpresas = H001F3_A232FEEstadoEntreEmpresas[0];
               n232FEEstadoEntreEmpresas = H001F3_n232FEEstadoEntreEmpresas[0];
               A310FEFacturaEsExterna = H001F3_A310FEFacturaEsExterna[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A310FEFacturaEsExterna", StringUtil.Str( (decimal)(A310FEFacturaEsExterna), 1, 0));
               n310FEFacturaEsExterna = H001F3_n310FEFacturaEsExterna[0];
               A3FECabId = H001F3_A3FECabId[0];
               A2FEFechaAlta = H001F3_A2FEFechaAlta[0];
               A49FETOTMntTotRetenido = H001F3_A49FETOTMntTotRetenido[0];
               // Amounts are sent with Str at width 18 with 2 decimals, then left-trimmed. For
               // example, 1234.5 gives a right-aligned "1234.50" in 18 characters and then
               // "1234.50". The same format is used for A48FETOTMntTotal at 231.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A49FETOTMntTotRetenido", StringUtil.LTrim( StringUtil.Str( A49FETOTMntTotRetenido, 18, 2)));
               n49FETOTMntTotRetenido = H001F3_n49FETOTMntTotRetenido[0];
               A55FETOTMntPagar = H001F3_A55FETOTMntPagar[0];
               n55FETOTMntPagar = H001F3_n55FETOTMntPagar[0];
               A48FETOTMntTotal = H001F3_A48FETOTMntTotal[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A48FETOTMntTotal", StringUtil.LTrim( StringUtil.Str( A48FETOTMntTotal, 18, 2)));
               n48FETOTMntTotal = H001F3_n48FETOTMntTotal[0];
               A14FEEMIRUCEmisor = H001F3_A14FEEMIRUCEmisor[0];
               n14FEEMIRUCEmisor = H001F3_n14FEEMIRUCEmisor[0];
               A6FEIDDocNro = H001F3_A6FEIDDocNro[0];
               n6FEIDDocNro = H001F3_n6FEIDDocNro[0];
               A5FEIDDocSerie = H001F3_A5FEIDDocSerie[0];
               n5FEIDDocSerie = H001F3_n5FEIDDocSerie[0];
               A4FEIDDocTipoCFE = H001F3_A4FEIDDocTipoCFE[0];
               n4FEIDDocTipoCFE = H001F3_n4FEIDDocTipoCFE[0];
               A1EmpresaId = H001F3_A1EmpresaId[0];
               A494FECompSolucionado = H001F3_A494FECompSolucionado[0];
               // The Boolean is sent through StringUtil.BoolToStr rather than as a number.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A494FECompSolucionado", StringUtil.BoolToStr( A494FECompSolucionado));
               n494FECompSolucionado = H001F3_n494FECompSolucionado[0];
               A199SobreConsultaFechaHora = H001F3_A199SobreConsultaFechaHora[0];
               // The date-time is sent through TToC with "/" as the date separator and ":" as the
               // time separator, joined by a space.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A199SobreConsultaFechaHora", context.localUtil.TToC( A199SobreConsultaFechaHora, 8, 5, 0, 3, "/", ":", " "));
               A225FECabSuperaTope = H001F3_A225FECabSuperaTope[0];
               n225FECabSuperaTope = H001F3_n225FECabSuperaTope[0];
               A236SobreEEId = H001F3_A236SobreEEId[0];
               n236SobreEEId = H001F3_n236SobreEEId[0];
               A157SobreId = H001F3_A157SobreId[0];
               n157SobreId = H001F3_n157SobreId[0];
               A224FECabAptaResumen = H001F3_A224FECabAptaResumen[0];
               n224FECabAptaResumen = H001F3_n224FECabAptaResumen[0];
               A34FETOTTpoMoneda = H001F3_A34FETOTTpoMoneda[0];
               n34FETOTTpoMoneda = H001F3_n34FETOTTpoMoneda[0];
               A154FEError = H001F3_A154FEError[0];
               n154FEError = H001F3_n154FEError[0];
               A513FEFacturaEnUso = H001F3_A513FEFacturaEnUso[0];
               n513FEFacturaEnUso = H001F3_n513FEFacturaEnUso[0];
               A231FEHash = H001F3_A231FEHash[0];
               n231FEHash = H001F3_n231FEHash[0];
               A199SobreConsultaFechaHora = H001F3_A199SobreConsultaFechaHora[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A199SobreConsultaFechaHora", context.localUtil.TToC( A199SobreConsultaFechaHora, 8, 5, 0, 3, "/", ":", " "));
               /* Execute user event: E281F2 */
               E281F2 ();
               // The cursor moves to the next row only when E281F2 left BRK1F2 false. If the event
               // set it, readNext is not called here for that pass.
               if ( ! BRK1F2 )
               {
                  BRK1F2 = true;
                  pr_default.readNext(1);
               }
            }
            // GRID_nEOF is 1 when the loop ended because cursor 1 reached status 101. It is 0 when
            // the page limit stopped the loop first.
            GRID_nEOF = (short)(((pr_default.getStatus(1) == 101) ? 1 : 0));
            // Cursor 1 is closed before any reopen, so the retry below starts from a closed
            // cursor.
            pr_default.close(1);
            // The retry runs only when three things hold: records were counted,
            // GRID_nGridOutOfScope is still 0, and the row index is still 1. For example, if
            // GRID_nCurrentRecord is 40 but no row moved the index, the page is reread from the
            // start.
            if ( ( GRID_nCurrentRecord > 0 ) && ( GRID_nGridOutOfScope == 0 ) && ( nGXsfl_172_idx == 1 ) )
            {
               // The record counter is reset, and GRID_nGridOutOfScope is set to 1 before the
               // second read. This means the retry happens at most once in this method, and it
               // will not happen on a later call while the flag stays 1.
               GRID_nCurrentRecord = 0;
               GRID_nGridOutOfScope = 1;
               // subgrid_firstpage runs before cursor 2 is opened, so the paging fields the second
               // loop tests are the ones it leaves.
               subgrid_firstpage( ) ;
               // Cursor 2 receives the same dynamic parameter list and integer array as cursor 1.
               // The second read uses the same filters.
               pr_default.dynParam(2, new Object[]{ new Object[]{
                                                    AV99FEFechaResumenIni ,
                                                    AV100FEFechaResumenFin ,
                                                    AV14FEIDDocTipoCFE ,
                                                    AV80FECabIdFiltro ,
                                                    AV16FEIDDocNro ,
                                                    AV17FEIDDocSerie ,
                                                    AV18FECabEstadoFactura ,
                                                    AV57FEEstadoEntreEmpresas ,
                                                    AV58FEFacturaIDUnico ,
                                                    AV91FEAdenda ,
                                                    AV79FEEmiRznSoc ,
                                                    AV32ComprobantesExternos ,
                                                    AV78FERECDOCRECEP ,
                                                    AV42SucursalCodDgiSuc ,
                                                    AV56FERespuestaConfirmada ,
                                                    AV106TipoDocumento ,
                                                    A104FECabFechaResumen ,
                                                    A4FEIDDocTipoCFE ,
                                                    A3FECabId ,
                                                    A6FEIDDocNro ,
                                                    A5FEIDDocSerie ,
                                                    A103FECabEstadoFactura ,
                                                    A232FEEstadoEntreEmpresas ,
                                                    A321FEFacturaIdUnico ,
                                                    A179FEAdenda ,
                                                    A15FEEMIRznSoc ,
                                                    A27FERECDocRecep ,
                                                    A14FEEMIRUCEmisor ,
                                                    A310FEFacturaEsExterna ,
                                                    A21FEEMICdgDGISucur ,
                                                    A384FERespuestaConfirmada ,
                                                    A519FEIDDOCIndCobPropia ,
                                                    A518FEIDDOCIndPagCta3ros ,
                                                    A28FERECRznSocRecep ,
                                                    AV25FERecRznSocRecep ,
                                                    AV74SoloConError ,
                                                    AV31empresaID ,
                                                    AV27FEFechaAltaFin ,
                                                    A1EmpresaId ,
                                                    A7FEIDDocFchEmis ,
                                                    AV26FEFechaAltaIni } ,
                                                    new int[]{
                                                    8, 8, 2, 4, 3, 7, 7, 7, 7, 7, 7, 10, 7, 2, 2, 2, 8, 10, 2, 10, 4, 3, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 4, 10, 2, 10, 2, 10, 10, 10, 2, 10, 2, 10, 7, 10, 7, 7, 4, 8, 4, 8, 10, 8
                                                    }
               } ) ;
               // The padded filter copies are rebuilt from the same AV values with the same widths
               // (150, 20000 and 150). The Ajax response again gets the unpadded values.
               lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
               lV91FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV91FEAdenda), 20000, "%");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV91FEAdenda", AV91FEAdenda);
               lV79FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV79FEEmiRznSoc), 150, "%");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
               /* Using cursor H001F4 */
               pr_default.execute(2, new Object[] {AV31empresaID, AV27FEFechaAltaFin, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, AV25FERecRznSocRecep, AV74SoloConError, AV74SoloConError, AV26FEFechaAltaIni, AV99FEFechaResumenIni, AV100FEFechaResumenFin, AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, lV91FEAdenda, lV79FEEmiRznSoc, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV42SucursalCodDgiSuc});
               // The row index and GRID_nEOF are reset again, as for cursor 1, because the first
               // loop may have left GRID_nEOF at 1.
               nGXsfl_172_idx = 1;
               GRID_nEOF = (short)(0);
               // This loop mirrors the first one but reads cursor 2, with the same status-101 stop
               // and the same page limit, now counted from the reset record position.
               while ( ( (pr_default.getStatus(2) != 101) ) && ( ( subGrid_Rows == 0 ) || ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) )
               {
                  BRK1F2 = false;
                  // The copying mirrors the cursor 1 loop exactly, but reads from the H001F4
                  // buffers, including the Ajax pushes and their formats.
                  A7FEIDDocFchEmis = H001F4_A7FEIDDocFchEmis[0];
                  n7FEIDDocFchEmis = H001F4_n7FEIDDocFchEmis[0];
                  A104FECabFechaResumen = H001F4_A104FECabFechaResumen[0];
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
                  A3FECabId = H001F4_A3FECabId[0];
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
                  A1EmpresaId = H001F4_A1EmpresaId[0];
                  A494FECompSolucionado = H001F4_A494FECompSolucionado[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A494FECompSolucionado", StringUtil.BoolToStr( A494FECompSolucionado));
                  n494FECompSolucionado = H001F4_n494FECompSolucionado[0];
                  A199SobreConsultaFechaHora = H001F4_A199SobreConsultaFechaHora[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A199SobreConsultaFechaHora", context.localUtil.TToC( A199SobreConsultaFechaHora, 8, 5, 0, 3, "/", ":", " "));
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
                  A199SobreConsultaFechaHora = H001F4_A199SobreConsultaFechaHora[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A199SobreConsultaFechaHora", context.localUtil.TToC( A199SobreConsultaFechaHora, 8, 5, 0, 3, "/", ":", " "));
                  /* Execute user event: E281F2 */
                  E281F2 ();
                  // As in the first loop, readNext on cursor 2 runs only if E281F2 left BRK1F2
                  // false.
                  if ( ! BRK1F2 )
                  {
                     BRK1F2 = true;
                     pr_default.readNext(2);
                  }
               }
               // After the retry, GRID_nEOF reflects cursor 2's final status, replacing the value
               // set after cursor 1.
               GRID_nEOF = (short)(((pr_default.getStatus(2) == 101) ? 1 : 0));
               // Cursor 2 is closed here. In every path through the load branch, each cursor that
               // is opened is closed before WB1F0 runs.
               pr_default.close(2);
            }
            // wbEnd matches the wbStart value set before the rows were built.
            wbEnd = 172;
            // WB1F0 is called only inside the load branch. When the test before the cursors fails,
            // it is not reached from this method.
            WB1F0( ) ;
         }
      }
   }
}
