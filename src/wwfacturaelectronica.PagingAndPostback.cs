/*
 * Handles paging for the Grid control and reads the posted form state for this web panel. The page
 * size comes from subGrid_Rows, and the navigation methods move GRID_nFirstRecordOnPage, the
 * zero-based index of the first row shown. subGrid_Recordcount runs a counting cursor over the
 * current filter variables, so the page-count, next-page and last-page logic can see the total.
 * STRUP1F0 runs before the grid loads. It sets fixed values and runs the Start event, and on a
 * POST it reads every filter control and hidden field back into the AV variables, checking numbers
 * and dates as it goes. If any filter differs from its GXH_ hidden copy, paging starts again at
 * the first record.
 */
using System;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Encryption;
using System.ServiceModel;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Http;
using System.Web.SessionState;
namespace GeneXus.Programs
{
	public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Rounds the division up so that a partial last page counts as a page. With 45 records and
		/// 10 per page, 45 % 10 is 5, so the result is Int(4.5) + 1 = 5. With 40 records the
		/// remainder is 0 and the result is exactly 4.
		/// </summary>
		protected int subGrid_Pagecount( )
		{
			// Runs a fresh database count each time, and also stores it in GRID_nRecordCount for
			// the other paging methods.
			GRID_nRecordCount = subGrid_Recordcount( );
			if ( ((int)((GRID_nRecordCount) % (subGrid_Recordsperpage( )))) == 0 )
			{
				// The division is done in decimal and then truncated, so an exact multiple gives
				// the plain quotient with no extra page.
				return (int)(NumberUtil.Int( (long)(((decimal)(GRID_nRecordCount)/ (decimal)(subGrid_Recordsperpage( ))))));
			}
			return (int)((NumberUtil.Int( (long)(((decimal)(GRID_nRecordCount)/ (decimal)(subGrid_Recordsperpage( ))))))+1);
		}

		/// <summary>
		/// Counts the rows that match all current filters through cursor 3 and returns the first
		/// value of its result. The count shares the filter variables that the grid load uses, so
		/// both see the same set of rows.
		/// </summary>
		protected int subGrid_Recordcount( )
		{
			// Sets up the dynamic parameters of cursor 3 from the filter variables and the row
			// attributes, each paired with a code from the int array. This call must come before
			// execute(3).
			pr_default.dynParam(3, new Object[]{ new Object[]{
			                                     AV99FEFechaResumenIni, AV100FEFechaResumenFin, AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, AV91FEAdenda, AV79FEEmiRznSoc, AV32ComprobantesExternos, AV78FERECDOCRECEP, AV42SucursalCodDgiSuc, AV56FERespuestaConfirmada, AV106TipoDocumento, A104FECabFechaResumen, A4FEIDDocTipoCFE, A3FECabId, A6FEIDDocNro, A5FEIDDocSerie, A103FECabEstadoFactura, A232FEEstadoEntreEmpresas, A321FEFacturaIdUnico, A179FEAdenda, A15FEEMIRznSoc, A27FERECDocRecep, A14FEEMIRUCEmisor, A310FEFacturaEsExterna, A21FEEMICdgDGISucur, A384FERespuestaConfirmada, A519FEIDDOCIndCobPropia, A518FEIDDOCIndPagCta3ros, A28FERECRznSocRecep, AV25FERecRznSocRecep, AV74SoloConError, AV31empresaID, AV27FEFechaAltaFin, A1EmpresaId, A7FEIDDocFchEmis, AV26FEFechaAltaIni} ,
			                                     new int[]{
			                                     8, 8, 2, 4, 3, 7, 7, 7, 7, 7, 7, 10, 7, 2, 2, 2, 8, 10, 2, 10, 4, 3, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 4, 10, 2, 10, 2, 10, 10, 10, 2, 10, 2, 10, 7, 10, 7, 7, 4, 8, 4, 8, 10, 8
			                                     }
			});
			// The padded copy is filled to 150 characters with '%' wildcards after the trailing
			// blanks are trimmed. That lets the cursor match values beginning with the typed text,
			// while the unpadded variable is what goes back to the client.
			lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
			// The same padding is applied to a 20000-character width here.
			lV91FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV91FEAdenda), 20000, "%");
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV91FEAdenda", AV91FEAdenda);
			lV79FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV79FEEmiRznSoc), 150, "%");
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
			/* Using cursor H001F5 */
			pr_default.execute(3, new Object[] {AV31empresaID, AV27FEFechaAltaFin, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, AV25FERecRznSocRecep, AV74SoloConError, AV74SoloConError, AV26FEFechaAltaIni, AV99FEFechaResumenIni, AV100FEFechaResumenFin, AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, lV91FEAdenda, lV79FEEmiRznSoc, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV42SucursalCodDgiSuc});
			// The count is read from the first slot of the cursor's output buffer.
			GRID_nRecordCount = H001F5_AGRID_nRecordCount[0];
			// Closing cursor 3 releases it, so the next count or load can execute it again.
			pr_default.close(3);
			return GRID_nRecordCount ;
		}

		/// <summary>
		/// Gives subGrid_Rows when it is positive. Otherwise it gives -1, and callers then use that
		/// value directly in their arithmetic.
		/// </summary>
		protected int subGrid_Recordsperpage( )
		{
			if ( subGrid_Rows > 0 )
			{
				return (int)(subGrid_Rows);
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Gives a one-based page number from the first record shown. For example, first record 20
		/// with 10 per page gives Int(2) + 1 = 3.
		/// </summary>
		protected int subGrid_Currentpage( )
		{
			return (int)((NumberUtil.Int( (long)(((decimal)(GRID_nFirstRecordOnPage)/ (decimal)(subGrid_Recordsperpage( ))))))+1);
		}

		/// <summary>
		/// Moves to the top of the result set. The return of 0 is the same success code the other
		/// navigation methods use.
		/// </summary>
		protected short subgrid_firstpage( )
		{
			GRID_nFirstRecordOnPage = 0;
			return (short)(0) ;
		}

		/// <summary>
		/// Moves forward one page only when the total reaches at least one page and GRID_nEOF is
		/// still 0. Otherwise it returns 2 and leaves the position unchanged. For example, 25
		/// records, 10 per page and first record 0 move to 10.
		/// </summary>
		protected short subgrid_nextpage( )
		{
			// Counting again here means rows added or removed since the last request are taken
			// into account.
			GRID_nRecordCount = subGrid_Recordcount( );
			if ( ( GRID_nRecordCount >= subGrid_Recordsperpage( ) ) && ( GRID_nEOF == 0 ) )
			{
				GRID_nFirstRecordOnPage = (int)(GRID_nFirstRecordOnPage+subGrid_Recordsperpage( ));
			}
			else
			{
				return (short)(2) ;
			}
			return (short)(0) ;
		}

		/// <summary>
		/// Moves back one page only when a whole page lies before the current position. For
		/// example, first record 10 with 10 per page goes to 0. First record 5 returns 2 and does
		/// not move.
		/// </summary>
		protected short subgrid_previouspage( )
		{
			if ( GRID_nFirstRecordOnPage >= subGrid_Recordsperpage( ) )
			{
				GRID_nFirstRecordOnPage = (int)(GRID_nFirstRecordOnPage-subGrid_Recordsperpage( ));
			}
			else
			{
				return (short)(2) ;
			}
			return (short)(0) ;
		}

		/// <summary>
		/// Places the start of the final page using a fresh record count.
		/// </summary>
		protected short subgrid_lastpage( )
		{
			GRID_nRecordCount = subGrid_Recordcount( );
			// When every record fits on one page, the start goes to 0, so 8 records with 10 per
			// page show from the top.
			if ( GRID_nRecordCount > subGrid_Recordsperpage( ) )
			{
				if ( ((int)((GRID_nRecordCount) % (subGrid_Recordsperpage( )))) == 0 )
				{
					// An exact multiple starts the last page one full page from the end: 40
					// records with 10 per page start at 30.
					GRID_nFirstRecordOnPage = (int)(GRID_nRecordCount-subGrid_Recordsperpage( ));
				}
				else
				{
					// Otherwise the last page starts at the remainder boundary: 45 records with 10
					// per page start at 45 - 5 = 40.
					GRID_nFirstRecordOnPage = (int)(GRID_nRecordCount-((int)((GRID_nRecordCount) % (subGrid_Recordsperpage( )))));
				}
			}
			else
			{
				GRID_nFirstRecordOnPage = 0;
			}
			return (short)(0) ;
		}

		/// <summary>
		/// Turns a one-based page number into a first-record index. Page 3 with 10 per page gives
		/// 20. Zero or a negative number gives 0.
		/// </summary>
		protected int subgrid_gotopage( int nPageNo )
		{
			if ( nPageNo > 0 )
			{
				GRID_nFirstRecordOnPage = (int)(subGrid_Recordsperpage( )*(nPageNo-1));
			}
			else
			{
				GRID_nFirstRecordOnPage = 0;
			}
			return 0 ;
		}

		/// <summary>
		/// Runs before the grid loads. It sets stand-alone values and runs the Start event, then
		/// reads posted values when the request method is POST. On any other method it calls
		/// dynload_actions instead of reading the form.
		/// </summary>
		protected void STRUP1F0( )
		{
			/* Before Start, stand alone formulas. */
			Gx_date = DateTimeUtil.Today( context);
			// Fixed program name, held in a variable for code that needs the panel's name at run
			// time.
			AV117Pgmname = "WWFacturaElectronica";
			context.Gx_err = 0;
			// Several controls are made read-only here, and each change is sent to the client so
			// the rendered state matches.
			cmbavComprobantesexternos.Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, cmbavComprobantesexternos_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(cmbavComprobantesexternos.Enabled), 5, 0)));
			chkavError.Enabled = 0;
			edtavFetotmntpagar_Enabled = 0;
			edtavCferecestado_Enabled = 0;
			edtavSubfefacturaidunico_Enabled = 0;
			/* Execute Start event if defined. */
			context.wbGlbDoneStart = 0;
			// wbGlbDoneStart stays 0 while the Start event runs and becomes 1 afterwards. This
			// marks whether the Start event has finished.
			E221F2 ();
			context.wbGlbDoneStart = 1;
			// Fills the branch combo's item list, using AV6Context, before the posted value is
			// read into it.
			GXVvSUCURSALCODDGISUC_html1F2( AV6Context) ;
			/* Read saved values. */
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				/* Read saved SDTs. */
				ajax_req_read_hidden_sdt(cgiGet( "vCONTEXT"), AV6Context);
				/* Read variables values. */
				cmbavFeiddoctipocfe.Name = cmbavFeiddoctipocfe_Internalname;
				// CurrentValue is set from the posted value before the numeric variable is parsed
				// from that same value.
				cmbavFeiddoctipocfe.CurrentValue = cgiGet( cmbavFeiddoctipocfe_Internalname);
				AV14FEIDDocTipoCFE = (short)(NumberUtil.Val( cgiGet( cmbavFeiddoctipocfe_Internalname), "."));
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0)));
				// Accepts only 0 to 9999999, which matches the 7-digit width used when the value
				// is echoed. A value outside that range adds a message, moves focus to the field,
				// sets wbErr and resets the variable to 0.
				if ( ( context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", ".") < Convert.ToDecimal( 0 ) ) || ( context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", ".") > Convert.ToDecimal( 9999999 ) ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFEIDDOCNRO");
					GX_FocusControl = edtavFeiddocnro_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV16FEIDDocNro = 0;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
				}
				else
				{
					AV16FEIDDocNro = (int)(context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", "."));
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
				}
				AV17FEIDDocSerie = cgiGet( edtavFeiddocserie_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
				// A date that fails VCDate produces a message and sets the variable to
				// DateTime.MinValue. The same pattern repeats for the other three date filters
				// below.
				if ( context.localUtil.VCDate( cgiGet( edtavFefechaaltaini_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"FEFecha Alta Ini"}), 1, "vFEFECHAALTAINI");
					GX_FocusControl = edtavFefechaaltaini_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV26FEFechaAltaIni = DateTime.MinValue;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
				}
				else
				{
					AV26FEFechaAltaIni = context.localUtil.CToD( cgiGet( edtavFefechaaltaini_Internalname), 2);
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
				}
				if ( context.localUtil.VCDate( cgiGet( edtavFefechaaltafin_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"FEFecha Alta Fin"}), 1, "vFEFECHAALTAFIN");
					GX_FocusControl = edtavFefechaaltafin_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV27FEFechaAltaFin = DateTime.MinValue;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
				}
				else
				{
					AV27FEFechaAltaFin = context.localUtil.CToD( cgiGet( edtavFefechaaltafin_Internalname), 2);
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
				}
				cmbavComprobantesexternos.Name = cmbavComprobantesexternos_Internalname;
				cmbavComprobantesexternos.CurrentValue = cgiGet( cmbavComprobantesexternos_Internalname);
				// The combo's posted text is converted with StrToBool into a boolean filter.
				AV32ComprobantesExternos = StringUtil.StrToBool( cgiGet( cmbavComprobantesexternos_Internalname));
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32ComprobantesExternos", StringUtil.BoolToStr( AV32ComprobantesExternos));
				cmbavFerespuestaconfirmada.Name = cmbavFerespuestaconfirmada_Internalname;
				cmbavFerespuestaconfirmada.CurrentValue = cgiGet( cmbavFerespuestaconfirmada_Internalname);
				AV56FERespuestaConfirmada = (short)(NumberUtil.Val( cgiGet( cmbavFerespuestaconfirmada_Internalname), "."));
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( (decimal)(AV56FERespuestaConfirmada), 1, 0));
				if ( context.localUtil.VCDate( cgiGet( edtavFefecharesumenini_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"FEFecha Resumen Ini"}), 1, "vFEFECHARESUMENINI");
					GX_FocusControl = edtavFefecharesumenini_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV99FEFechaResumenIni = DateTime.MinValue;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV99FEFechaResumenIni", context.localUtil.Format(AV99FEFechaResumenIni, "99/99/99"));
				}
				else
				{
					AV99FEFechaResumenIni = context.localUtil.CToD( cgiGet( edtavFefecharesumenini_Internalname), 2);
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV99FEFechaResumenIni", context.localUtil.Format(AV99FEFechaResumenIni, "99/99/99"));
				}
				if ( context.localUtil.VCDate( cgiGet( edtavFefecharesumenfin_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"FEFecha Resumen Fin"}), 1, "vFEFECHARESUMENFIN");
					GX_FocusControl = edtavFefecharesumenfin_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV100FEFechaResumenFin = DateTime.MinValue;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV100FEFechaResumenFin", context.localUtil.Format(AV100FEFechaResumenFin, "99/99/99"));
				}
				else
				{
					AV100FEFechaResumenFin = context.localUtil.CToD( cgiGet( edtavFefecharesumenfin_Internalname), 2);
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV100FEFechaResumenFin", context.localUtil.Format(AV100FEFechaResumenFin, "99/99/99"));
				}
				AV79FEEmiRznSoc = cgiGet( edtavFeemirznsoc_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
				AV78FERECDOCRECEP = cgiGet( edtavFerecdocrecep_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV78FERECDOCRECEP", AV78FERECDOCRECEP);
				AV25FERecRznSocRecep = cgiGet( edtavFerecrznsocrecep_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
				dynavSucursalcoddgisuc.Name = dynavSucursalcoddgisuc_Internalname;
				dynavSucursalcoddgisuc.CurrentValue = cgiGet( dynavSucursalcoddgisuc_Internalname);
				AV42SucursalCodDgiSuc = (short)(NumberUtil.Val( cgiGet( dynavSucursalcoddgisuc_Internalname), "."));
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrim( StringUtil.Str( (decimal)(AV42SucursalCodDgiSuc), 4, 0)));
				AV58FEFacturaIDUnico = cgiGet( edtavFefacturaidunico_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV58FEFacturaIDUnico", AV58FEFacturaIDUnico);
				AV91FEAdenda = cgiGet( edtavFeadenda_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV91FEAdenda", AV91FEAdenda);
				cmbavFecabestadofactura.Name = cmbavFecabestadofactura_Internalname;
				cmbavFecabestadofactura.CurrentValue = cgiGet( cmbavFecabestadofactura_Internalname);
				AV18FECabEstadoFactura = cgiGet( cmbavFecabestadofactura_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
				// Only a posted "S" counts as checked. Any other value, or no value at all, gives
				// "N".
				AV74SoloConError = (StringUtil.StrCmp(cgiGet( chkavSoloconerror_Internalname), "S")==0 ? "S" : "N");
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV74SoloConError", AV74SoloConError);
				cmbavFeestadoentreempresas.Name = cmbavFeestadoentreempresas_Internalname;
				cmbavFeestadoentreempresas.CurrentValue = cgiGet( cmbavFeestadoentreempresas_Internalname);
				AV57FEEstadoEntreEmpresas = cgiGet( cmbavFeestadoentreempresas_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
				// Accepts up to 15 digits, which matches the width used to echo the value back.
				if ( ( context.localUtil.CToN( cgiGet( edtavFecabidfiltro_Internalname), ",", ".") < Convert.ToDecimal( 0 ) ) || ( context.localUtil.CToN( cgiGet( edtavFecabidfiltro_Internalname), ",", ".") > Convert.ToDecimal( 999999999999999L ) ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFECABIDFILTRO");
					GX_FocusControl = edtavFecabidfiltro_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV80FECabIdFiltro = 0;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV80FECabIdFiltro), 15, 0)));
				}
				else
				{
					AV80FECabIdFiltro = (long)(context.localUtil.CToN( cgiGet( edtavFecabidfiltro_Internalname), ",", "."));
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV80FECabIdFiltro), 15, 0)));
				}
				cmbavTipodocumento.Name = cmbavTipodocumento_Internalname;
				cmbavTipodocumento.CurrentValue = cgiGet( cmbavTipodocumento_Internalname);
				AV106TipoDocumento = (short)(NumberUtil.Val( cgiGet( cmbavTipodocumento_Internalname), "."));
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV106TipoDocumento", StringUtil.Str( (decimal)(AV106TipoDocumento), 1, 0));
				// The row-count field accepts 0 to 999. Out-of-range input resets AV73filas to 0
				// and sets wbErr.
				if ( ( context.localUtil.CToN( cgiGet( edtavFilas_Internalname), ",", ".") < Convert.ToDecimal( 0 ) ) || ( context.localUtil.CToN( cgiGet( edtavFilas_Internalname), ",", ".") > Convert.ToDecimal( 999 ) ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFILAS");
					GX_FocusControl = edtavFilas_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV73filas = 0;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV73filas", StringUtil.LTrim( StringUtil.Str( (decimal)(AV73filas), 3, 0)));
				}
				else
				{
					AV73filas = (short)(context.localUtil.CToN( cgiGet( edtavFilas_Internalname), ",", "."));
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV73filas", StringUtil.LTrim( StringUtil.Str( (decimal)(AV73filas), 3, 0)));
				}
				AV113To = cgiGet( edtavTo_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV113To", AV113To);
				/* Read saved values. */
				nRC_Grid = (short)(context.localUtil.CToN( cgiGet( "nRC_Grid"), ",", "."));
				// The empresaID filter is restored from the hidden vEMPRESAID field rather than
				// from a visible control.
				AV31empresaID = (long)(context.localUtil.CToN( cgiGet( "vEMPRESAID"), ",", "."));
				GRID_nFirstRecordOnPage = (int)(context.localUtil.CToN( cgiGet( "GRID_nFirstRecordOnPage"), ",", "."));
				GRID_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRID_nEOF"), ",", "."));
				subGrid_Rows = (short)(context.localUtil.CToN( cgiGet( "GRID_Rows"), ",", "."));
				// Decrypts the GX_SESSION_ID cookie with the server key to get GXKey.
				GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				// Each GXH_ hidden field holds the value a filter had when the page was rendered.
				// A difference means the user changed that filter, so GRID_nFirstRecordOnPage goes
				// back to 0. For example, a user viewing from record 40 who edits the series is
				// returned to the first page.
				if ( context.localUtil.CToN( cgiGet( "GXH_vFEIDDOCTIPOCFE"), ",", ".") != Convert.ToDecimal( AV14FEIDDocTipoCFE ) )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToN( cgiGet( "GXH_vFEIDDOCNRO"), ",", ".") != Convert.ToDecimal( AV16FEIDDocNro ) )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFEIDDOCSERIE"), AV17FEIDDocSerie) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				// Dates are compared after being parsed with the same format code 2 used for the
				// visible field, so equal dates compare as equal.
				if ( context.localUtil.CToD( cgiGet( "GXH_vFEFECHAALTAINI"), 2) != AV26FEFechaAltaIni )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToD( cgiGet( "GXH_vFEFECHAALTAFIN"), 2) != AV27FEFechaAltaFin )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToN( cgiGet( "GXH_vFERESPUESTACONFIRMADA"), ",", ".") != Convert.ToDecimal( AV56FERespuestaConfirmada ) )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToD( cgiGet( "GXH_vFEFECHARESUMENINI"), 2) != AV99FEFechaResumenIni )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToD( cgiGet( "GXH_vFEFECHARESUMENFIN"), 2) != AV100FEFechaResumenFin )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFEEMIRZNSOC"), AV79FEEmiRznSoc) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFERECDOCRECEP"), AV78FERECDOCRECEP) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFERECRZNSOCRECEP"), AV25FERecRznSocRecep) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToN( cgiGet( "GXH_vSUCURSALCODDGISUC"), ",", ".") != Convert.ToDecimal( AV42SucursalCodDgiSuc ) )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFEFACTURAIDUNICO"), AV58FEFacturaIDUnico) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFEADENDA"), AV91FEAdenda) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFECABESTADOFACTURA"), AV18FECabEstadoFactura) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vSOLOCONERROR"), AV74SoloConError) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFEESTADOENTREEMPRESAS"), AV57FEEstadoEntreEmpresas) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToN( cgiGet( "GXH_vFECABIDFILTRO"), ",", ".") != Convert.ToDecimal( AV80FECabIdFiltro ) )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToN( cgiGet( "GXH_vTIPODOCUMENTO"), ",", ".") != Convert.ToDecimal( AV106TipoDocumento ) )
				{
					GRID_nFirstRecordOnPage = 0;
				}
			}
			else
			{
				/* Read saved values. */
				dynload_actions( ) ;
			}
		}

		/// <summary>
		/// Runs the Start event on its own. If the event set returnInSub, cursors 2 and 1 are
		/// closed afterwards.
		/// </summary>
		protected void GXStart( )
		{
			/* Execute user event: Start */
			E221F2 ();
			if ( returnInSub )
			{
				pr_default.close(2);
				pr_default.close(1);
				returnInSub = true;
			}
		}

	}

}
