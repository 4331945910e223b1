/*
 * Keeps the work-with grid for electronic invoices (CFE) in line with the user's session and
 * builds each grid row. S122 runs on a GET request and restores four filters and the page number
 * from an XML grid state kept in the session under the program name plus "GridState". S142 writes
 * that state back in the same filter order. S112 stores a transaction context so a called
 * transaction can return here. E281F2 runs once per loaded row: it picks icons, tooltips and
 * enabled flags from the row's states and document type, then sends the row only if it falls on
 * the visible page. E291F2 and E121F2 handle the in-use checkbox and the bulk envelope action.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Http.Client;
using GeneXus.Security;
using GeneXus.Base;
using GeneXus.Mail;
using GeneXus.Resources;
using GeneXus.Cache;
namespace GeneXus.Programs {
   public partial class wwfacturaelectronica : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      protected void S122( )
      {
         /* 'STARTINIT' Routine */
         if ( StringUtil.StrCmp(AV8HTTPRequest.Method, "GET") == 0 )
         {
            // The key is the program name plus "GridState", the same key S142 writes, so each
            // program keeps its own saved grid.
            AV9GridState.FromXml(AV7Session.Get(AV117Pgmname+"GridState"), "");
            // Items are read by position 1 to 4, so at least four saved values are needed. With
            // fewer, all filters keep their current values, but the page is still restored below.
            if ( AV9GridState.gxTpr_Filtervalues.Count >= 4 )
            {
               // The stored text is parsed with "." as the decimal separator and cast to short.
               // Each restored value is also pushed to the Ajax response so the filter field on
               // the client shows it.
               AV14FEIDDocTipoCFE = (short)(NumberUtil.Val( ((SdtGridState_FilterValue)AV9GridState.gxTpr_Filtervalues.Item(1)).gxTpr_Value, "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0)));
               // Position 2 holds the document number, saved by S142 as a 7-digit string, and is
               // parsed back to int.
               AV16FEIDDocNro = (int)(NumberUtil.Val( ((SdtGridState_FilterValue)AV9GridState.gxTpr_Filtervalues.Item(2)).gxTpr_Value, "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
               // Series and invoice state are kept as plain strings, so no parsing is needed for
               // positions 3 and 4.
               AV17FEIDDocSerie = ((SdtGridState_FilterValue)AV9GridState.gxTpr_Filtervalues.Item(3)).gxTpr_Value;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
               AV18FECabEstadoFactura = ((SdtGridState_FilterValue)AV9GridState.gxTpr_Filtervalues.Item(4)).gxTpr_Value;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
            }
            // A saved page of 0 means no page was recorded, and the grid stays on its default
            // page.
            if ( AV9GridState.gxTpr_Currentpage > 0 )
            {
               // The page count is read from the current data, which may now have fewer pages than
               // when the state was saved.
               AV11GridPageCount = subGrid_Pagecount();
               // The saved page is clamped to the last existing page. For example, saved page 5
               // with 3 pages goes to page 3. When the count is 0, the saved page is used as is.
               if ( AV11GridPageCount > 0 && AV11GridPageCount < AV9GridState.gxTpr_Currentpage )
               {
                  subgrid_gotopage( AV11GridPageCount) ;
               }
               else
               {
                  subgrid_gotopage( AV9GridState.gxTpr_Currentpage) ;
               }
            }
         }
      }

      /// <summary>
      /// The existing session state is loaded first so that any other fields it holds are kept, and
      /// only the page and the filter list are replaced.
      /// </summary>
      protected void S142( )
      {
         /* 'SAVEGRIDSTATE' Routine */
         AV9GridState.FromXml(AV7Session.Get(AV117Pgmname+"GridState"), "");
         // The current page is taken before the filters are rebuilt. S122 later clamps this value
         // against the page count.
         AV9GridState.gxTpr_Currentpage = (short)(subGrid_Currentpage());
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV9GridState", AV9GridState);
         // The filter list is emptied and rebuilt in full, so no stale values from an earlier save
         // remain.
         AV9GridState.gxTpr_Filtervalues.Clear();
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         // The short filter is stored as a 3-digit string, the same width S122 assumes when it
         // parses it back.
         AV10GridStateFilterValue.gxTpr_Value = StringUtil.Str( (decimal)(AV14FEIDDocTipoCFE), 3, 0);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         // This is the first of four additions. S122 reads them back by position as type, number,
         // series and state, so the order of these four blocks must match that reading order.
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         // The document number is stored as a 7-digit string.
         AV10GridStateFilterValue.gxTpr_Value = StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         // The series is saved as the raw text with no formatting.
         AV10GridStateFilterValue.gxTpr_Value = AV17FEIDDocSerie;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         // The invoice-state filter is added last and becomes position 4 when read back.
         AV10GridStateFilterValue.gxTpr_Value = AV18FECabEstadoFactura;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         // The state is written back as XML under the same key S122 reads.
         AV7Session.Set(AV117Pgmname+"GridState", AV9GridState.ToXml(false, true, "GridState", "sdt.example"));
      }

      /// <summary>
      /// Builds a fresh transaction context each time, so no values from an earlier call carry
      /// over.
      /// </summary>
      protected void S112( )
      {
         /* 'SETCONTEXTTOSESSION' Routine */
         AV12TrnContext = new SdtTransactionContext(context);
         // The caller is recorded as this program's name, which the called transaction can use to
         // know where it was opened from.
         AV12TrnContext.gxTpr_Callerobject = AV117Pgmname;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         // This flag marks that the caller is notified on delete. Each change is also sent to the
         // client through the Ajax response.
         AV12TrnContext.gxTpr_Callerondelete = true;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         // The return URL is rebuilt from the script name and the current query string, so any
         // parameters of this page are kept when control comes back.
         AV12TrnContext.gxTpr_Callerurl = AV8HTTPRequest.ScriptName+"?"+AV8HTTPRequest.QueryString;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         AV12TrnContext.gxTpr_Transactionname = "FacturaElectronica";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         // The context is stored under the fixed session key "TrnContext", so a later call
         // replaces the earlier one.
         AV7Session.Set("TrnContext", AV12TrnContext.ToXml(false, true, "TransactionContext", "sdt.example"));
      }

      /// <summary>
      /// Runs once per row fetched for the grid. It sets the row's image variables together with
      /// their _GXI URL forms, their tooltips and their enabled flags, and then decides whether to
      /// send the row.
      /// </summary>
      private void E281F2( )
      {
         /* Grid_Load Routine */
         AV33Warning = context.GetImagePath( "9784d812-9421-46ac-b184-6ae232539adc", "", context.GetTheme( ));
         AV133Warning_GXI = GXDbFile.PathToUrl( context.GetImagePath( "9784d812-9421-46ac-b184-6ae232539adc", "", context.GetTheme( )));
         AV34error = false;
         // The error icon is shown only when the error text is not blank after trimming and the
         // column is not null.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A154FEError)) && ! n154FEError )
         {
            AV33Warning = context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( ));
            AV133Warning_GXI = GXDbFile.PathToUrl( context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( )));
            AV34error = true;
         }
         /* Execute user subroutine: 'DO COMPARADOCUMENTOS' */
         S152 ();
         // Stops building the row if the document-comparison routine asked for an early return.
         if (returnInSub) return;
         // The counter-document action is enabled only for state "AE" when the comparison is not
         // marked as solved. In every other case it shows the image used by the other fallback
         // branches and is disabled.
         if ( StringUtil.StrCmp(A103FECabEstadoFactura, "AE") == 0 && ! A494FECompSolucionado )
         {
            AV101GeneraContraDocumento = context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( ));
            AV132Generacontradocumento_GXI = GXDbFile.PathToUrl( context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( )));
            edtavGeneracontradocumento_Enabled = 1;
         }
         else
         {
            AV101GeneraContraDocumento = context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( ));
            AV132Generacontradocumento_GXI = GXDbFile.PathToUrl( context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( )));
            edtavGeneracontradocumento_Enabled = 0;
         }
         // Copies the row's in-use flag into the checkbox variable, which E291F2 later sends back
         // to the procedure.
         if ( A513FEFacturaEnUso )
         {
            AV107CHFEUso = true;
         }
         else
         {
            AV107CHFEUso = false;
         }
         // The delete action is offered only for document types above 200. Lower types get the
         // fallback image and an empty tooltip.
         if ( A4FEIDDocTipoCFE > 200 )
         {
            AV96Eliminar = context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( ));
            AV134Eliminar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( )));
            edtavEliminar_Tooltiptext = "Eliminar";
         }
         else
         {
            AV96Eliminar = context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( ));
            AV134Eliminar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( )));
            edtavEliminar_Tooltiptext = "";
         }
         // Keeps the first 20 characters of the unique ID; the substring start is 1-based.
         AV92SubFEFacturaIDUnico = StringUtil.Substring( A321FEFacturaIdUnico, 1, 20);
         // Chooses the CFE and envelope icons and tooltips from the invoice state. A state
         // matching none of these branches leaves the values that were set for the previous row.
         if ( StringUtil.StrCmp(A103FECabEstadoFactura, "ER") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( ));
            AV129Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "779d5d4a-6328-4b7d-ab82-507ce632f6d9", "", context.GetTheme( ));
            AV131Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "779d5d4a-6328-4b7d-ab82-507ce632f6d9", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Error en Comprobante, comunicarse con soporte";
            edtavGenerarsobre_Tooltiptext = "Error en Comprobante no puede generar Sobre";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "AE") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV129Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "1089bc0f-80fb-4451-a03c-f836c78b2ee2", "", context.GetTheme( ));
            AV131Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "1089bc0f-80fb-4451-a03c-f836c78b2ee2", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Correcto y/o Aceptado por DGI";
            edtavGenerarsobre_Tooltiptext = "Sobre Aceptado por la DGI";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "CE") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "52dc0d98-8361-450f-b8d4-5a58276d968b", "", context.GetTheme( ));
            AV129Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "52dc0d98-8361-450f-b8d4-5a58276d968b", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "1089bc0f-80fb-4451-a03c-f836c78b2ee2", "", context.GetTheme( ));
            AV131Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "1089bc0f-80fb-4451-a03c-f836c78b2ee2", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Aceptado por DGI con Observaciones";
            edtavGenerarsobre_Tooltiptext = "Sobre Aceptado por la DGI";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "CT") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV129Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Correcto pendiente de consulta a DGI";
            AV20GenerarSobre = context.GetImagePath( "b496a226-8620-42bd-b069-a0117abe2300", "", context.GetTheme( ));
            AV131Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "b496a226-8620-42bd-b069-a0117abe2300", "", context.GetTheme( )));
            // The tooltip adds the scheduled consult date and time, formatted with "/" and ":"
            // separators.
            edtavGenerarsobre_Tooltiptext = "Sobre pendiente de consulta a DGI, envia la Consulta a DGI a partir de la fecha/Hora "+context.localUtil.TToC( A199SobreConsultaFechaHora, 8, 5, 0, 3, "/", ":", " ");
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "PS") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV129Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( ));
            AV131Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Correcto pendiente de envio a DGI";
            edtavGenerarsobre_Tooltiptext = "Sobre pendiente de envio a DGI, envia el Sobre a DGI";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "PF") == 0 || n103FECabEstadoFactura || String.IsNullOrEmpty(StringUtil.RTrim( A103FECabEstadoFactura)) )
         {
            AV19GenerarCFE = context.GetImagePath( "83337a41-4b1c-40fe-aab3-8f288eed5bd9", "", context.GetTheme( ));
            AV129Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "83337a41-4b1c-40fe-aab3-8f288eed5bd9", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "779d5d4a-6328-4b7d-ab82-507ce632f6d9", "", context.GetTheme( ));
            AV131Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "779d5d4a-6328-4b7d-ab82-507ce632f6d9", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante pendiente de Firma";
            edtavGenerarsobre_Tooltiptext = "Opción no habilitada, debe generar el comprobante";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "FS") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV129Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( ));
            AV131Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Correcto pendiente de envio a DGI";
            edtavGenerarsobre_Tooltiptext = "Genera el sobre conteniendo el comprobante";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "BE") == 0 )
         {
            // States "BE" and "BS" also switch on the error icon and flag, even when the error
            // column is empty.
            AV33Warning = context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( ));
            AV133Warning_GXI = GXDbFile.PathToUrl( context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( )));
            AV34error = true;
            AV19GenerarCFE = context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( ));
            AV129Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "7f157b68-a042-4781-9e0b-bea474093620", "", context.GetTheme( ));
            AV131Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7f157b68-a042-4781-9e0b-bea474093620", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Rechazado, comunicarse con soporte";
            edtavGenerarsobre_Tooltiptext = "comprobante rechazado, debe comunicarse con soporte";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "BS") == 0 )
         {
            AV33Warning = context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( ));
            AV133Warning_GXI = GXDbFile.PathToUrl( context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( )));
            AV34error = true;
            AV19GenerarCFE = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV129Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "788df95e-f1b1-41dc-96ba-fae3164a3251", "", context.GetTheme( ));
            AV131Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "788df95e-f1b1-41dc-96ba-fae3164a3251", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Correcto pendiente de envio a DGI";
            edtavGenerarsobre_Tooltiptext = "Sobre con error de formato, debe comunicarse con Soporte";
         }
         // Both generate actions are enabled for every row, whatever the state; only the image and
         // tooltip change.
         edtavGenerarcfe_Enabled = 1;
         edtavGenerarsobre_Enabled = 1;
         // The consult-submission icon is shown only for states CT, PS, FS, BE, BS and AE, which
         // are the states that come after signing. Any other state gets the fallback image.
         if ( ( StringUtil.StrCmp(A103FECabEstadoFactura, "CT") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "PS") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "FS") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "BE") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "BS") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "AE") == 0 ) )
         {
            AV93ConsultarEnvio = context.GetImagePath( "3a67eaf2-201d-440b-add1-e3921729c10d", "", context.GetTheme( ));
            AV135Consultarenvio_GXI = GXDbFile.PathToUrl( context.GetImagePath( "3a67eaf2-201d-440b-add1-e3921729c10d", "", context.GetTheme( )));
         }
         else
         {
            AV93ConsultarEnvio = context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( ));
            AV135Consultarenvio_GXI = GXDbFile.PathToUrl( context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( )));
         }
         // The company-to-company state sets the mail icon and tooltip. When that state has none
         // of the listed codes, the document type decides instead.
         if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "FS") == 0 )
         {
            AV24enviarCorreo = context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( ));
            AV136Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "Generar sobre a Entre Empresas";
         }
         else if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "PS") == 0 )
         {
            AV24enviarCorreo = context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( ));
            AV136Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "Enviar Sobre Entre Empresas a Bandeja de Salida";
         }
         else if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "BE") == 0 )
         {
            AV24enviarCorreo = context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( ));
            AV136Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "Factura Entre Empresas Rechazada";
         }
         else if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "AE") == 0 )
         {
            AV24enviarCorreo = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV136Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "Factura Entre Empresas Aceptada";
         }
         else if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "PE") == 0 )
         {
            AV24enviarCorreo = context.GetImagePath( "b496a226-8620-42bd-b069-a0117abe2300", "", context.GetTheme( ));
            AV136Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "b496a226-8620-42bd-b069-a0117abe2300", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "Esperando respuesta desde el Emisor via E-Mail";
         }
         else
         {
            // With no company-to-company state, the mail icon appears only for types 111, 112,
            // 113, 181, 182, 211, 212, 213, 281 and 282.
            if ( ( A4FEIDDocTipoCFE == 111 ) || ( A4FEIDDocTipoCFE == 112 ) || ( A4FEIDDocTipoCFE == 113 ) || ( A4FEIDDocTipoCFE == 181 ) || ( A4FEIDDocTipoCFE == 182 ) || ( A4FEIDDocTipoCFE == 211 ) || ( A4FEIDDocTipoCFE == 212 ) || ( A4FEIDDocTipoCFE == 213 ) || ( A4FEIDDocTipoCFE == 281 ) || ( A4FEIDDocTipoCFE == 282 ) )
            {
               AV24enviarCorreo = context.GetImagePath( "3a67eaf2-201d-440b-add1-e3921729c10d", "", context.GetTheme( ));
               AV136Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "3a67eaf2-201d-440b-add1-e3921729c10d", "", context.GetTheme( )));
            }
            else
            {
               AV24enviarCorreo = context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( ));
               AV136Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( )));
            }
         }
         edtavImprimir_Linktarget = "_BLANK";
         // The print link opens in a new window and passes company, creation date, header id, PDF
         // name and hash as comma-separated parameters.
         edtavImprimir_Link = formatLink("arcomprobantecfe.aspx")  + "?" + UrlEncode(""+A1EmpresaId) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode(""+A3FECabId) + "," + AV76nompdf + "," + UrlEncode(StringUtil.RTrim(A231FEHash));
         // Checks external received documents only when that mode is on. Otherwise the
         // received-state column is hidden and its value is cleared.
         if ( AV32ComprobantesExternos )
         {
            AV94CFERecEstado = "";
            edtavCferecestado_Visible = 1;
            AV137GXLvl414 = 0;
            /* Using cursor H001F6 */
            pr_default.execute(4, new Object[] {A1EmpresaId, n4FEIDDocTipoCFE, A4FEIDDocTipoCFE, n5FEIDDocSerie, A5FEIDDocSerie, n6FEIDDocNro, A6FEIDDocNro, n14FEEMIRUCEmisor, A14FEEMIRUCEmisor, n48FETOTMntTotal, A48FETOTMntTotal, n55FETOTMntPagar, A55FETOTMntPagar, n49FETOTMntTotRetenido, A49FETOTMntTotRetenido});
            // Status 101 marks the end of the data. The loop handles at most the first match and
            // then breaks.
            while ( (pr_default.getStatus(4) != 101) )
            {
               A487CFERecTipoCFE = H001F6_A487CFERecTipoCFE[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A487CFERecTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(A487CFERecTipoCFE), 4, 0)));
               A477CFERecSerie = H001F6_A477CFERecSerie[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A477CFERecSerie", A477CFERecSerie);
               A478CFERecNro = H001F6_A478CFERecNro[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A478CFERecNro", StringUtil.LTrim( StringUtil.Str( (decimal)(A478CFERecNro), 18, 0)));
               A479CFERecRUCEmisor = H001F6_A479CFERecRUCEmisor[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A479CFERecRUCEmisor", StringUtil.LTrim( StringUtil.Str( (decimal)(A479CFERecRUCEmisor), 12, 0)));
               A484CFERecTotalRetenido = H001F6_A484CFERecTotalRetenido[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A484CFERecTotalRetenido", StringUtil.LTrim( StringUtil.Str( A484CFERecTotalRetenido, 18, 2)));
               A483CFERecMontoTotal = H001F6_A483CFERecMontoTotal[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A483CFERecMontoTotal", StringUtil.LTrim( StringUtil.Str( A483CFERecMontoTotal, 18, 2)));
               A485CFERecEstado = H001F6_A485CFERecEstado[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A485CFERecEstado", A485CFERecEstado);
               // Marks that a match was found, so the "NR" default below is skipped.
               AV137GXLvl414 = 1;
               AV94CFERecEstado = A485CFERecEstado;
               /* Exiting from a For First loop. */
               break;
            }
            // The cursor is closed after every use so it can run again for the next row.
            pr_default.close(4);
            if ( AV137GXLvl414 == 0 )
            {
               // "NR" is used when no matching received document exists.
               AV94CFERecEstado = "NR";
            }
         }
         else
         {
            AV94CFERecEstado = "";
            edtavCferecestado_Visible = 0;
         }
         AV102FETOTMntPagar = 0;
         // Type 182 shows the retained total as the amount to pay. Every other type uses the
         // payable amount.
         if ( A4FEIDDocTipoCFE == 182 )
         {
            AV102FETOTMntPagar = A49FETOTMntTotRetenido;
         }
         else
         {
            AV102FETOTMntPagar = A55FETOTMntPagar;
         }
         // Sends the row when it is on the last page, when paging is off (Rows is 0), or when its
         // index is inside the current page. For example, with the first record at 20 and 10 per
         // page, records 20 to 29 are sent.
         if ( ( subGrid_Islastpage == 1 ) || ( subGrid_Rows == 0 ) || ( ( GRID_nCurrentRecord >= GRID_nFirstRecordOnPage ) && ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) )
         {
            sendrow_1722( ) ;
         }
         // The counter moves forward for every row, sent or not, so the page-window test stays
         // aligned with the row's place in the full result.
         GRID_nCurrentRecord = (int)(GRID_nCurrentRecord+1);
         returnInSub = true;
         if (true) return;
      }

      /// <summary>
      /// Saves the in-use checkbox for the current row's key (company, date, header id), then
      /// refreshes the grid so that E281F2 rebuilds the row from the stored value.
      /// </summary>
      protected void E291F2( )
      {
         /* 'DOCHFEUSO' Routine */
         new prccambiafacturaenuso(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId,  AV107CHFEUso) ;
         context.DoAjaxRefresh();
      }

      /// <summary>
      /// Generates the envelopes for the whole company, but only for role id 1. Any other role gets
      /// an error message and nothing runs.
      /// </summary>
      protected void E121F2( )
      {
         if ( AV6Context.gxTpr_Rolid == 1 )
         {
            new prcgenerartodossobres(context ).execute(  AV6Context.gxTpr_Empresaid) ;
            // The context is sent back to the client after the procedure runs, so any change made
            // to it reaches the page.
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV6Context", AV6Context);
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

   }

}
