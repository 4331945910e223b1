using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
   public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      protected void RenderHtmlOpenForm( )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><title>") ;
         context.WriteHtmlText( GxWebStd.Enc(Form.Caption)+"</title>"+Form.Headerrawhtml+"</head><body>") ;
         context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" action=\""+GxWebStd.Enc(context.HttpContext.Request.RawUrl)+"\">") ;
         GxWebStd.gx_hidden_field( context, "_EVT", "");
      }

      protected void RenderHtmlCloseForm( )
      {
         GxWebStd.gx_hidden_field( context, "nRC_Grid", StringUtil.LTrimStr( (decimal)(nGXsfl_172_idx-1), 4, 0));
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrimStr( (decimal)(GRID_nFirstRecordOnPage), 15, 0));
         GxWebStd.gx_hidden_field( context, "GRID_nEOF", StringUtil.LTrimStr( (decimal)(GRID_nEOF), 1, 0));
         GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrimStr( (decimal)(subGrid_Rows), 4, 0));
         GxWebStd.gx_hidden_field( context, "vEMPRESAID", StringUtil.LTrimStr( (decimal)(AV31empresaID), 18, 0));
         GxWebStd.gx_hidden_field( context, "vCONTEXT", AV6Context.ToXml(false, true, "Context", "sdt.example"));
         GxWebStd.gx_hidden_field( context, "GXH_vFEIDDOCTIPOCFE", StringUtil.LTrimStr( (decimal)(AV14FEIDDocTipoCFE), 3, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vFEIDDOCNRO", StringUtil.LTrimStr( (decimal)(AV16FEIDDocNro), 7, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vFEIDDOCSERIE", AV17FEIDDocSerie);
         GxWebStd.gx_hidden_field( context, "GXH_vFEFECHAALTAINI", context.localUtil.DToC( AV26FEFechaAltaIni, 2, "/"));
         GxWebStd.gx_hidden_field( context, "GXH_vFEFECHAALTAFIN", context.localUtil.DToC( AV27FEFechaAltaFin, 2, "/"));
         GxWebStd.gx_hidden_field( context, "GXH_vFERESPUESTACONFIRMADA", StringUtil.LTrimStr( (decimal)(AV56FERespuestaConfirmada), 1, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vFEFECHARESUMENINI", context.localUtil.DToC( AV99FEFechaResumenIni, 2, "/"));
         GxWebStd.gx_hidden_field( context, "GXH_vFEFECHARESUMENFIN", context.localUtil.DToC( AV100FEFechaResumenFin, 2, "/"));
         GxWebStd.gx_hidden_field( context, "GXH_vFEEMIRZNSOC", AV79FEEmiRznSoc);
         GxWebStd.gx_hidden_field( context, "GXH_vFERECDOCRECEP", AV78FERECDOCRECEP);
         GxWebStd.gx_hidden_field( context, "GXH_vFERECRZNSOCRECEP", AV25FERecRznSocRecep);
         GxWebStd.gx_hidden_field( context, "GXH_vSUCURSALCODDGISUC", StringUtil.LTrimStr( (decimal)(AV42SucursalCodDgiSuc), 4, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vFEFACTURAIDUNICO", AV58FEFacturaIDUnico);
         GxWebStd.gx_hidden_field( context, "GXH_vFEADENDA", AV91FEAdenda);
         GxWebStd.gx_hidden_field( context, "GXH_vFECABESTADOFACTURA", AV18FECabEstadoFactura);
         GxWebStd.gx_hidden_field( context, "GXH_vSOLOCONERROR", AV74SoloConError);
         GxWebStd.gx_hidden_field( context, "GXH_vFEESTADOENTREEMPRESAS", AV57FEEstadoEntreEmpresas);
         GxWebStd.gx_hidden_field( context, "GXH_vFECABIDFILTRO", StringUtil.LTrimStr( (decimal)(AV80FECabIdFiltro), 15, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vTIPODOCUMENTO", StringUtil.LTrimStr( (decimal)(AV106TipoDocumento), 1, 0));
         context.WriteHtmlText( "</form>") ;
         if ( ! String.IsNullOrEmpty(context.PopUpUrl) )
         {
            context.WriteHtmlText( "<a id=\"POPUP\" href=\""+GxWebStd.Enc(context.PopUpUrl)+"\" target=\"_blank\">Abrir</a><script>window.open(\""+GXUtil.EncodeJSConstant(context.PopUpUrl)+"\");</script>") ;
         }
         context.WriteHtmlText( "</body></html>") ;
      }

      protected void WB1F0( )
      {
         if ( context.isAjaxRequest( ) )
         {
            return  ;
         }
         context.WriteHtmlText( "<ul id=\"gxErrorViewer\">") ;
         for ( GX_I = 1 ; GX_I <= GX_msglist.Count ; GX_I++ )
         {
            context.WriteHtmlText( "<li>"+GxWebStd.Enc(GX_msglist.getItemText(GX_I))+"</li>") ;
         }
         context.WriteHtmlText( "</ul>") ;
         wb_table1_2_1F2( true) ;
         wbLoad = true;
      }

      private void FilterCell( string lblName, string caption )
      {
         context.WriteHtmlText( "<td>") ;
         GxWebStd.gx_label_ctrl( context, lblName, caption, "", "", "", "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
         context.WriteHtmlText( "</td><td>") ;
      }

      protected void wb_table2_8_1F2( bool wbgen )
      {
         if ( ! wbgen )
         {
            return  ;
         }
         GxWebStd.gx_table_start( context, tblTable1_Internalname, tblTable1_Internalname, "", "Table", 0, "", "", 1, 2, "", "", 1);
         context.WriteHtmlText( "<tr><td>") ;
         GxWebStd.gx_table_start( context, tblTable2_Internalname, tblTable2_Internalname, "", "Table", 0, "", "", 0, 0, "", "", 1);
         context.WriteHtmlText( "<tr>") ;
         FilterCell( lblFiltertextfeiddoctipocfe_Internalname, "Tipo");
         GxWebStd.gx_combobox_ctrl1( context, cmbavFeiddoctipocfe, cmbavFeiddoctipocfe_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0)));
         context.WriteHtmlText( "</td>") ;
         FilterCell( lblFiltertextfeiddocnro_Internalname, "Número");
         GxWebStd.gx_single_line_edit( context, edtavFeiddocnro_Internalname, StringUtil.LTrimStr( (decimal)(AV16FEIDDocNro), 7, 0), 1, 1, 7);
         context.WriteHtmlText( "</td>") ;
         FilterCell( lblFiltertextfeiddocserie_Internalname, "Serie");
         GxWebStd.gx_single_line_edit( context, edtavFeiddocserie_Internalname, AV17FEIDDocSerie, 1, 1, 2);
         context.WriteHtmlText( "</td></tr>") ;
         GxWebStd.gx_table_end( context);
         GxWebStd.gx_table_start( context, tblTable3_Internalname, tblTable3_Internalname, "", "Table", 0, "", "", 0, 0, "", "", 1);
         context.WriteHtmlText( "<tr>") ;
         FilterCell( lblFiltertextfeiddoctipocfe2_Internalname, "Fecha emisión desde / hasta");
         GxWebStd.gx_single_line_edit( context, edtavFefechaaltaini_Internalname, context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"), 1, 1, 8);
         GxWebStd.gx_single_line_edit( context, edtavFefechaaltafin_Internalname, context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"), 1, 1, 8);
         context.WriteHtmlText( "</td></tr>") ;
         GxWebStd.gx_table_end( context);
         GxWebStd.gx_table_start( context, tblTable4_Internalname, tblTable4_Internalname, "", "Table", 0, "", "", 0, 0, "", "", 1);
         context.WriteHtmlText( "<tr>") ;
         FilterCell( lblFiltertextfeiddocnro2_Internalname, "Comprobantes externos");
         GxWebStd.gx_combobox_ctrl1( context, cmbavComprobantesexternos, cmbavComprobantesexternos_Internalname, StringUtil.BoolToStr( AV32ComprobantesExternos));
         context.WriteHtmlText( "</td><td>") ;
         GxWebStd.gx_label_ctrl( context, lblTextyarespondida_Internalname, "Respuesta confirmada", "", "", lblTextyarespondida_Jsonclick, "", "", "TextBlock", 0, "", lblTextyarespondida_Visible, 1, 0, "HLP_WWFacturaElectronica.htm");
         GxWebStd.gx_combobox_ctrl1( context, cmbavFerespuestaconfirmada, cmbavFerespuestaconfirmada_Internalname, StringUtil.Str( (decimal)(AV56FERespuestaConfirmada), 1, 0));
         context.WriteHtmlText( "</td></tr>") ;
         GxWebStd.gx_table_end( context);
         GxWebStd.gx_table_start( context, tblTable5_Internalname, tblTable5_Internalname, "", "Table", 0, "", "", 0, 0, "", "", 1);
         context.WriteHtmlText( "<tr>") ;
         FilterCell( lblFiltertextfeiddoctipocfe9_Internalname, "Fecha resumen desde / hasta");
         GxWebStd.gx_single_line_edit( context, edtavFefecharesumenini_Internalname, context.localUtil.Format(AV99FEFechaResumenIni, "99/99/99"), 1, 1, 8);
         GxWebStd.gx_single_line_edit( context, edtavFefecharesumenfin_Internalname, context.localUtil.Format(AV100FEFechaResumenFin, "99/99/99"), 1, 1, 8);
         context.WriteHtmlText( "</td></tr>") ;
         GxWebStd.gx_table_end( context);
         context.WriteHtmlText( "</td></tr><tr><td><table>") ;
         context.WriteHtmlText( "<tr>") ;
         FilterCell( lblFiltertextfeiddoctipocfe6_Internalname, "Emisor");
         GxWebStd.gx_single_line_edit( context, edtavFeemirznsoc_Internalname, AV79FEEmiRznSoc, 1, 1, 150);
         context.WriteHtmlText( "</td>") ;
         FilterCell( lblFiltertextfeiddoctipocfe7_Internalname, "Documento receptor");
         GxWebStd.gx_single_line_edit( context, edtavFerecdocrecep_Internalname, AV78FERECDOCRECEP, 1, 1, 20);
         context.WriteHtmlText( "</td>") ;
         FilterCell( lblFiltertextfeiddoctipocfe3_Internalname, "Receptor");
         GxWebStd.gx_single_line_edit( context, edtavFerecrznsocrecep_Internalname, AV25FERecRznSocRecep, 1, 1, 150);
         context.WriteHtmlText( "</td></tr><tr>") ;
         FilterCell( lblFiltertextfeiddoctipocfe4_Internalname, "Sucursal");
         GxWebStd.gx_combobox_ctrl1( context, dynavSucursalcoddgisuc, dynavSucursalcoddgisuc_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(AV42SucursalCodDgiSuc), 4, 0)));
         context.WriteHtmlText( "</td>") ;
         FilterCell( lblFiltertextfeiddoctipocfe5_Internalname, "Id único");
         GxWebStd.gx_single_line_edit( context, edtavFefacturaidunico_Internalname, AV58FEFacturaIDUnico, 1, 1, 40);
         context.WriteHtmlText( "</td>") ;
         FilterCell( lblFiltertextfeiddoctipocfe8_Internalname, "Adenda");
         GxWebStd.gx_single_line_edit( context, edtavFeadenda_Internalname, AV91FEAdenda, 1, 1, 40);
         context.WriteHtmlText( "</td></tr><tr>") ;
         FilterCell( lblFiltertextfecabestadofactura4_Internalname, "Estado");
         GxWebStd.gx_combobox_ctrl1( context, cmbavFecabestadofactura, cmbavFecabestadofactura_Internalname, AV18FECabEstadoFactura);
         GxWebStd.gx_checkbox_ctrl( context, chkavSoloconerror, chkavSoloconerror_Internalname, AV74SoloConError);
         GxWebStd.gx_bitmap( context, imgImage1_Internalname, "Resources/blank.png", "", "", 1);
         context.WriteHtmlText( "</td>") ;
         FilterCell( lblFiltertextfecabestadofactura2_Internalname, "Estado entre empresas");
         GxWebStd.gx_combobox_ctrl1( context, cmbavFeestadoentreempresas, cmbavFeestadoentreempresas_Internalname, AV57FEEstadoEntreEmpresas);
         context.WriteHtmlText( "</td>") ;
         FilterCell( lblFiltertextfecabestadofactura5_Internalname, "Id");
         GxWebStd.gx_single_line_edit( context, edtavFecabidfiltro_Internalname, StringUtil.LTrimStr( (decimal)(AV80FECabIdFiltro), 15, 0), 1, 1, 15);
         GxWebStd.gx_combobox_ctrl1( context, cmbavTipodocumento, cmbavTipodocumento_Internalname, StringUtil.Str( (decimal)(AV106TipoDocumento), 1, 0));
         context.WriteHtmlText( "</td></tr><tr>") ;
         FilterCell( lblFiltertextfecabestadofactura3_Internalname, "Filas");
         GxWebStd.gx_single_line_edit( context, edtavFilas_Internalname, StringUtil.LTrimStr( (decimal)(AV73filas), 3, 0), 1, 1, 3);
         context.WriteHtmlText( "<button type=\"submit\" name=\"_EVT\" value=\"REFRESH\">Buscar</button></td><td colspan=\"4\">") ;
         GxWebStd.gx_button_ctrl( context, bttBtngenerarsobres2_Internalname, "Generar sobres entre empresas", 1);
         GxWebStd.gx_button_ctrl( context, bttBtngenerarsobres_Internalname, "Generar sobres", bttBtngenerarsobres_Visible);
         GxWebStd.gx_button_ctrl( context, bttBtnconsultarcomprobante_Internalname, "Consultar comprobante", bttBtnconsultarcomprobante_Visible);
         GxWebStd.gx_button_ctrl( context, bttBtnfirmarcomprobante_Internalname, "Firmar", bttBtnfirmarcomprobante_Visible);
         context.WriteHtmlText( "</td></tr></table>") ;
         GxWebStd.gx_table_start( context, tblTable7_Internalname, tblTable7_Internalname, "", "Table", 0, "", "", 0, 0, (tblTable7_Visible==0 ? "display:none" : ""), "", 1);
         context.WriteHtmlText( "<tr><td>") ;
         GxWebStd.gx_button_ctrl( context, bttBtnaceptatodosloscomprobantes_Internalname, "Aceptar todos los comprobantes", bttBtnaceptatodosloscomprobantes_Visible);
         GxWebStd.gx_button_ctrl( context, bttBtnacepcomprobantessinerror_Internalname, "Aceptar comprobantes sin error", bttBtnacepcomprobantessinerror_Visible);
         context.WriteHtmlText( "</td></tr>") ;
         GxWebStd.gx_table_end( context);
         context.WriteHtmlText( "<table><tr><td>") ;
         GxWebStd.gx_bitmap( context, imgImage2_Internalname, "Resources/blank.png", imgImage2_Tooltiptext, imgImage2_Internalname, 1);
         GxWebStd.gx_single_line_edit( context, edtavTo_Internalname, AV113To, 1, 1, 100);
         context.WriteHtmlText( "</td><td>") ;
         GxWebStd.gx_bitmap( context, imgExport_Internalname, "Resources/blank.png", "Exportar a Excel", imgExport_Internalname, 1);
         GxWebStd.gx_button_ctrl( context, bttButton2_Internalname, "Informe DGI", 1);
         GxWebStd.gx_button_ctrl( context, bttButton3_Internalname, "Exportar IVA", 1);
         GxWebStd.gx_button_ctrl( context, bttBtnlistarlineasdetalle_Internalname, "Listar líneas de detalle", 1);
         context.WriteHtmlText( "</td></tr></table></td></tr>") ;
         GxWebStd.gx_table_end( context);
         wb_table2_8_1F2e( true) ;
      }

      protected void wb_table2_8_1F2e( bool wbgen )
      {
         context.WriteHtmlText( "</td></tr><tr><td>") ;
         GridColumnsProps_1722( ) ;
         GridContainer.Render( context, subGrid_Internalname, subGrid_Class);
         context.WriteHtmlText( "<div id=\"GRIDPAGER\">") ;
         context.WriteHtmlText( "<button type=\"submit\" name=\"_EVT\" value=\"GRID_FIRSTPAGE\">|&lt;</button><button type=\"submit\" name=\"_EVT\" value=\"GRID_PREVPAGE\">&lt;</button>") ;
         context.WriteHtmlText( " Página "+StringUtil.LTrimStr( (decimal)(subGrid_Currentpage( )), 6, 0)+" ") ;
         context.WriteHtmlText( "<button type=\"submit\" name=\"_EVT\" value=\"GRID_NEXTPAGE\">&gt;</button><button type=\"submit\" name=\"_EVT\" value=\"GRID_LASTPAGE\">&gt;|</button></div>") ;
         context.WriteHtmlText( "</td></tr>") ;
         GxWebStd.gx_table_end( context);
      }

      private void GridColumn_1722( string title, int visible )
      {
         GridColumn = new GXWebColumn();
         GridColumn.AddObjectProperty("Title", title);
         GridColumn.AddObjectProperty("Visible", (visible==0 ? "0" : "1"));
         GridContainer.AddColumnProperties(GridColumn);
      }

      /// <summary>The grid's columns, in the order sendrow_1722 writes the cells.</summary>
      protected void GridColumnsProps_1722( )
      {
         GridColumn_1722( "Hash", 0);
         GridColumn_1722( "", edtavWarning_Visible);
         GridColumn_1722( "En uso", 0);
         GridColumn_1722( "", edtavConsultarenvio_Visible);
         GridColumn_1722( "Error", 1);
         GridColumn_1722( "", ((GXWebControl)chkavError).Visible);
         GridColumn_1722( "", edtavEnviarcorreo_Visible);
         GridColumn_1722( "", 1);
         GridColumn_1722( "", edtavDisplay_Visible);
         GridColumn_1722( "", edtavEliminar_Visible);
         GridColumn_1722( "", edtavGeneracontradocumento_Visible);
         GridColumn_1722( "Respuesta confirmada", (AV32ComprobantesExternos ? 1 : 0));
         GridColumn_1722( "", edtavGenerarcfe_Visible);
         GridColumn_1722( "", edtavGenerarsobre_Visible);
         GridColumn_1722( "", edtavDownload_Visible);
         GridColumn_1722( "Empresa", 0);
         GridColumn_1722( "Id", 1);
         GridColumn_1722( "Tipo", 1);
         GridColumn_1722( "Número", 1);
         GridColumn_1722( "Serie", 1);
         GridColumn_1722( "Fecha emisión", 1);
         GridColumn_1722( "RUC emisor", edtFEEMIRUCEmisor_Visible);
         GridColumn_1722( "Emisor", edtFEEMIRznSoc_Visible);
         GridColumn_1722( "Documento receptor", edtFERECDocRecep_Visible);
         GridColumn_1722( "Receptor", edtFERECRznSocRecep_Visible);
         GridColumn_1722( "Moneda", 1);
         GridColumn_1722( "Total", edtavFetotmntpagar_Visible);
         GridColumn_1722( "Monto a pagar", 0);
         GridColumn_1722( "Estado", ((GXWebControl)cmbFECabEstadoFactura).Visible);
         GridColumn_1722( "Estado CFERec", edtavCferecestado_Visible);
         GridColumn_1722( "Estado entre empresas", 1);
         GridColumn_1722( "Apta resumen", 0);
         GridColumn_1722( "Sobre", 1);
         GridColumn_1722( "", edtavDownloadsobre_Visible);
         GridColumn_1722( "", edtavDownloadackcfe_Visible);
         GridColumn_1722( "", edtavDownloadacksobre_Visible);
         GridColumn_1722( "Sobre EE", 1);
         GridColumn_1722( "", edtavDownloadsobreee_Visible);
         GridColumn_1722( "", edtavDownloadsobreeeackcfe_Visible);
         GridColumn_1722( "", edtavDownloadsobreeeacksobre_Visible);
         GridColumn_1722( "Id único", 0);
         GridColumn_1722( "Supera tope", 0);
         GridColumn_1722( "", edtavSincronizar_Visible);
         GridColumn_1722( "Fecha alta", 0);
         GridColumn_1722( "En uso", ((GXWebControl)chkavChfeuso).Visible);
         GridColumn_1722( "Id único", edtavSubfefacturaidunico_Visible);
         GridColumn_1722( "", edtavEnviarpdf_Visible);
      }

      private string Cell( string name, string value, string display )
      {
         return GxWebStd.Hidden(name, value)+GxWebStd.Enc(display);
      }

      private string Evt( int enabled, string name )
      {
         return (enabled==0 ? "" : name);
      }

      protected void sendrow_1722( )
      {
         SubsflControlProps_1722( ) ;
         GridRow = new GXWebRow();
         GridRow.AddCell( 0, Cell( edtFEHash_Internalname, A231FEHash, A231FEHash));
         GridRow.AddCell( edtavWarning_Visible, GxWebStd.Image( edtavWarning_Internalname, AV33Warning, A154FEError, "", "", ""));
         GridRow.AddCell( 0, chkFEFacturaEnUso.ToHtml( chkFEFacturaEnUso_Internalname, StringUtil.BoolToStr( A513FEFacturaEnUso), ""));
         GridRow.AddCell( edtavConsultarenvio_Visible, GxWebStd.Image( edtavConsultarenvio_Internalname, AV93ConsultarEnvio, "Consultar envío", Evt( edtavConsultarenvio_Enabled, edtavConsultarenvio_Internalname), "", ""));
         GridRow.AddCell( 1, Cell( edtFEError_Internalname, A154FEError, A154FEError));
         GridRow.AddCell( ((GXWebControl)chkavError).Visible, chkavError.ToHtml( chkavError_Internalname, StringUtil.BoolToStr( AV34error), ""));
         GridRow.AddCell( edtavEnviarcorreo_Visible, GxWebStd.Image( edtavEnviarcorreo_Internalname, AV24enviarCorreo, edtavEnviarcorreo_Tooltiptext, Evt( edtavEnviarcorreo_Enabled, edtavEnviarcorreo_Internalname), "", ""));
         GridRow.AddCell( 1, GxWebStd.Image( edtavImprimir_Internalname, AV23Imprimir, edtavImprimir_Tooltiptext, "", edtavImprimir_Link, edtavImprimir_Linktarget));
         GridRow.AddCell( edtavDisplay_Visible, GxWebStd.Image( edtavDisplay_Internalname, AV15Display, edtavDisplay_Tooltiptext, Evt( edtavDisplay_Enabled, edtavDisplay_Internalname), "", ""));
         GridRow.AddCell( edtavEliminar_Visible, GxWebStd.Image( edtavEliminar_Internalname, AV96Eliminar, edtavEliminar_Tooltiptext, Evt( edtavEliminar_Enabled, edtavEliminar_Internalname), "", ""));
         GridRow.AddCell( edtavGeneracontradocumento_Visible, GxWebStd.Image( edtavGeneracontradocumento_Internalname, AV101GeneraContraDocumento, edtavGeneracontradocumento_Tooltiptext, "", "", ""));
         GridRow.AddCell( (AV32ComprobantesExternos ? 1 : 0), chkFERespuestaConfirmada.ToHtml( chkFERespuestaConfirmada_Internalname, StringUtil.BoolToStr( A384FERespuestaConfirmada), ""));
         GridRow.AddCell( edtavGenerarcfe_Visible, GxWebStd.Image( edtavGenerarcfe_Internalname, AV19GenerarCFE, edtavGenerarcfe_Tooltiptext, Evt( edtavGenerarcfe_Enabled, edtavGenerarcfe_Internalname), "", ""));
         GridRow.AddCell( edtavGenerarsobre_Visible, GxWebStd.Image( edtavGenerarsobre_Internalname, AV20GenerarSobre, edtavGenerarsobre_Tooltiptext, Evt( edtavGenerarsobre_Enabled, edtavGenerarsobre_Internalname), "", ""));
         GridRow.AddCell( edtavDownload_Visible, GxWebStd.Image( edtavDownload_Internalname, AV59download, edtavDownload_Tooltiptext, Evt( edtavDownload_Enabled, edtavDownload_Internalname), "", ""));
         GridRow.AddCell( 0, Cell( edtEmpresaId_Internalname, StringUtil.LTrimStr( (decimal)(A1EmpresaId), 18, 0), ""));
         GridRow.AddCell( 1, Cell( edtFECabId_Internalname, StringUtil.LTrimStr( (decimal)(A3FECabId), 18, 0), StringUtil.LTrimStr( (decimal)(A3FECabId), 18, 0)));
         GridRow.AddCell( 1, Cell( cmbFEIDDocTipoCFE_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0)), cmbFEIDDocTipoCFE.Description( StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0)))));
         GridRow.AddCell( 1, Cell( edtFEIDDocNro_Internalname, StringUtil.LTrimStr( (decimal)(A6FEIDDocNro), 7, 0), StringUtil.LTrimStr( (decimal)(A6FEIDDocNro), 7, 0)));
         GridRow.AddCell( 1, Cell( edtFEIDDocSerie_Internalname, A5FEIDDocSerie, A5FEIDDocSerie));
         GridRow.AddCell( 1, Cell( edtFEIDDocFchEmis_Internalname, context.localUtil.Format(A7FEIDDocFchEmis, "99/99/99"), context.localUtil.Format(A7FEIDDocFchEmis, "99/99/99")));
         GridRow.AddCell( edtFEEMIRUCEmisor_Visible, Cell( edtFEEMIRUCEmisor_Internalname, StringUtil.LTrimStr( (decimal)(A14FEEMIRUCEmisor), 12, 0), StringUtil.LTrimStr( (decimal)(A14FEEMIRUCEmisor), 12, 0)));
         GridRow.AddCell( edtFEEMIRznSoc_Visible, Cell( edtFEEMIRznSoc_Internalname, A15FEEMIRznSoc, A15FEEMIRznSoc));
         GridRow.AddCell( edtFERECDocRecep_Visible, Cell( edtFERECDocRecep_Internalname, A27FERECDocRecep, A27FERECDocRecep));
         GridRow.AddCell( edtFERECRznSocRecep_Visible, Cell( edtFERECRznSocRecep_Internalname, A28FERECRznSocRecep, A28FERECRznSocRecep));
         GridRow.AddCell( 1, Cell( edtFETOTTpoMoneda_Internalname, A34FETOTTpoMoneda, A34FETOTTpoMoneda));
         GridRow.AddCell( edtavFetotmntpagar_Visible, Cell( edtavFetotmntpagar_Internalname, StringUtil.LTrimStr( AV102FETOTMntPagar, 18, 2), StringUtil.LTrimStr( AV102FETOTMntPagar, 18, 2)));
         GridRow.AddCell( 0, Cell( edtFETOTMntPagar_Internalname, StringUtil.LTrimStr( A55FETOTMntPagar, 18, 2), ""));
         GridRow.AddCell( ((GXWebControl)cmbFECabEstadoFactura).Visible, Cell( cmbFECabEstadoFactura_Internalname, A103FECabEstadoFactura, cmbFECabEstadoFactura.Description( A103FECabEstadoFactura)));
         GridRow.AddCell( edtavCferecestado_Visible, Cell( edtavCferecestado_Internalname, AV94CFERecEstado, AV94CFERecEstado));
         GridRow.AddCell( 1, Cell( cmbFEEstadoEntreEmpresas_Internalname, A232FEEstadoEntreEmpresas, cmbFEEstadoEntreEmpresas.Description( A232FEEstadoEntreEmpresas)));
         GridRow.AddCell( 0, Cell( edtFECabAptaResumen_Internalname, StringUtil.LTrimStr( (decimal)(A224FECabAptaResumen), 1, 0), ""));
         GridRow.AddCell( 1, GxWebStd.Hidden( edtSobreId_Internalname, StringUtil.LTrimStr( (decimal)(A157SobreId), 18, 0))+(0==A157SobreId ? "" : "<button type=\"submit\" name=\"_EVT\" value=\""+edtSobreId_Internalname+"\">"+StringUtil.LTrimStr( (decimal)(A157SobreId), 18, 0)+"</button>"));
         GridRow.AddCell( edtavDownloadsobre_Visible, GxWebStd.Image( edtavDownloadsobre_Internalname, AV81DownloadSobre, edtavDownloadsobre_Tooltiptext, Evt( edtavDownloadsobre_Enabled, edtavDownloadsobre_Internalname), "", ""));
         GridRow.AddCell( edtavDownloadackcfe_Visible, GxWebStd.Image( edtavDownloadackcfe_Internalname, AV83DownloadACKCfe, "Descargar respuesta de DGI a los comprobantes", Evt( edtavDownloadackcfe_Enabled, edtavDownloadackcfe_Internalname), "", ""));
         GridRow.AddCell( edtavDownloadacksobre_Visible, GxWebStd.Image( edtavDownloadacksobre_Internalname, AV84DownloadACKSobre, "Descargar respuesta de DGI al sobre", Evt( edtavDownloadacksobre_Enabled, edtavDownloadacksobre_Internalname), "", ""));
         GridRow.AddCell( 1, GxWebStd.Hidden( edtSobreEEId_Internalname, StringUtil.LTrimStr( (decimal)(A236SobreEEId), 18, 0))+(0==A236SobreEEId ? "" : "<button type=\"submit\" name=\"_EVT\" value=\""+edtSobreEEId_Internalname+"\">"+StringUtil.LTrimStr( (decimal)(A236SobreEEId), 18, 0)+"</button>"));
         GridRow.AddCell( edtavDownloadsobreee_Visible, GxWebStd.Image( edtavDownloadsobreee_Internalname, AV82DownloadSobreEE, edtavDownloadsobreee_Tooltiptext, Evt( edtavDownloadsobreee_Enabled, edtavDownloadsobreee_Internalname), "", ""));
         GridRow.AddCell( edtavDownloadsobreeeackcfe_Visible, GxWebStd.Image( edtavDownloadsobreeeackcfe_Internalname, AV97DownloadSobreEEACKCfe, "Descargar respuesta a los comprobantes Entre Empresas", Evt( edtavDownloadsobreeeackcfe_Enabled, edtavDownloadsobreeeackcfe_Internalname), "", ""));
         GridRow.AddCell( edtavDownloadsobreeeacksobre_Visible, GxWebStd.Image( edtavDownloadsobreeeacksobre_Internalname, AV98DownloadSobreEEACKSobre, "Descargar respuesta al sobre Entre Empresas", Evt( edtavDownloadsobreeeacksobre_Enabled, edtavDownloadsobreeeacksobre_Internalname), "", ""));
         GridRow.AddCell( 0, Cell( edtFEFacturaIdUnico_Internalname, A321FEFacturaIdUnico, ""));
         GridRow.AddCell( 0, chkFECabSuperaTope.ToHtml( chkFECabSuperaTope_Internalname, StringUtil.Str( (decimal)(A225FECabSuperaTope), 1, 0), ""));
         GridRow.AddCell( edtavSincronizar_Visible, GxWebStd.Image( edtavSincronizar_Internalname, AV35sincronizar, "Sincronizar", Evt( edtavSincronizar_Enabled, edtavSincronizar_Internalname), "", ""));
         GridRow.AddCell( 0, Cell( edtFEFechaAlta_Internalname, context.localUtil.Format(A2FEFechaAlta, "99/99/99"), ""));
         GridRow.AddCell( ((GXWebControl)chkavChfeuso).Visible, chkavChfeuso.ToHtml( chkavChfeuso_Internalname, StringUtil.BoolToStr( AV107CHFEUso), chkavChfeuso_Internalname));
         GridRow.AddCell( edtavSubfefacturaidunico_Visible, Cell( edtavSubfefacturaidunico_Internalname, AV92SubFEFacturaIDUnico, AV92SubFEFacturaIDUnico));
         GridRow.AddCell( edtavEnviarpdf_Visible, GxWebStd.Image( edtavEnviarpdf_Internalname, AV95enviarPDF, edtavEnviarpdf_Tooltiptext, "", "", ""));
         GridContainer.AddRow(GridRow);
         nGXsfl_172_idx = (short)(nGXsfl_172_idx+1);
         sGXsfl_172_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_172_idx), 4, 0), 4, "0");
         SubsflControlProps_1722( ) ;
      }

      protected void S152( )
      {
         /* 'DO COMPARADOCUMENTOS' Routine */
         returnInSub = false;
      }
   }
}
