using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>A received invoice with its lines, and a button (BTNACEPTAR) that accepts it.</summary>
   public class aceptarcomprobantew : GXHttpHandler
   {
      public override void webExecute( )
      {
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9FEFechaAlta = DateTimeUtil.ParseDateParm( GetNextPar( ));
         AV10FECabId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new isauthorized(context ).execute(  "AceptarComprobanteW", out  AV11IsAuthorized) ;
         if ( ! AV11IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("AceptarComprobanteW");
            return ;
         }
         new loadcontext(context ).execute( out  AV12Context) ;
         /* Using cursor P00AW2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId, AV12Context.gxTpr_Empresaid});
         if ( pr_default.getStatus(0) != 101 && StringUtil.StrCmp(cgiGet( "_EVT"), "BTNACEPTAR") == 0 )
         {
            if ( AV12Context.gxTpr_Rolid == 1 )
            {
               new procesoaceptarcomprobantesee(context ).execute( ref  AV8EmpresaId, ref  AV9FEFechaAlta, ref  AV10FECabId) ;
               GX_msglist.addItem("Comprobante aceptado");
               pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId, AV12Context.gxTpr_Empresaid});
            }
            else
            {
               GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
            }
         }
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><title>Comprobante recibido</title></head><body><form id=\"MAINFORM\" method=\"post\" action=\""+GxWebStd.Enc(context.HttpContext.Request.RawUrl)+"\"><ul id=\"gxErrorViewer\">") ;
         for ( GX_I = 1 ; GX_I <= GX_msglist.Count ; GX_I++ )
         {
            context.WriteHtmlText( "<li>"+GxWebStd.Enc(GX_msglist.getItemText(GX_I))+"</li>") ;
         }
         context.WriteHtmlText( "</ul>") ;
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<p>No existe el comprobante recibido.</p>") ;
         }
         else
         {
            context.WriteHtmlText( "<table id=\"CABEZAL\">") ;
            Cell( "Tipo de CFE", StringUtil.LTrimStr( (decimal)(P00AW2_A4FEIDDocTipoCFE[0]), 3, 0));
            Cell( "Serie y número", P00AW2_A5FEIDDocSerie[0] + "-" + StringUtil.LTrimStr( (decimal)(P00AW2_A6FEIDDocNro[0]), 7, 0));
            Cell( "Fecha de emisión", context.localUtil.DToC( P00AW2_A7FEIDDocFchEmis[0], 2, "/"));
            Cell( "RUC del emisor", StringUtil.LTrimStr( (decimal)(P00AW2_A14FEEMIRUCEmisor[0]), 12, 0));
            Cell( "Emisor", P00AW2_A15FEEMIRznSoc[0]);
            Cell( "Moneda", P00AW2_A34FETOTTpoMoneda[0]);
            Cell( "Total", StringUtil.LTrimStr( P00AW2_A48FETOTMntTotal[0], 18, 2));
            Cell( "Estado entre empresas", P00AW2_A232FEEstadoEntreEmpresas[0]);
            Cell( "Respuesta confirmada", (P00AW2_A384FERespuestaConfirmada[0] ? "Sí" : "No"));
            Cell( "Error", P00AW2_A154FEError[0]);
            context.WriteHtmlText( "</table><table id=\"LINEAS\" border=\"1\"><tr><th>Línea</th><th>Ítem</th><th>Cantidad</th><th>Unidad</th><th>Precio unitario</th><th>Monto</th></tr>") ;
            /* Using cursor P00AW3 */
            pr_default.execute(1, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
            while ( pr_default.getStatus(1) != 101 )
            {
               context.WriteHtmlText( "<tr><td>"+StringUtil.LTrimStr( (decimal)(P00AW3_A56DETNroLinDet[0]), 4, 0)+"</td><td>"+GxWebStd.Enc(P00AW3_A61DETNomItem[0])+"</td><td>"+StringUtil.LTrimStr( P00AW3_A63DETCantidad[0], 18, 3)+"</td><td>"+GxWebStd.Enc(P00AW3_A64DETUniMed[0])+"</td><td>"+StringUtil.LTrimStr( P00AW3_A65DETPrecioUnitario[0], 18, 2)+"</td><td>"+StringUtil.LTrimStr( P00AW3_A78DETMontoItem[0], 18, 2)+"</td></tr>") ;
               pr_default.readNext(1);
            }
            pr_default.close(1);
            context.WriteHtmlText( "</table>") ;
            if ( ! P00AW2_A384FERespuestaConfirmada[0] && ( AV12Context.gxTpr_Rolid == 1 ) )
            {
               GxWebStd.gx_button_ctrl( context, "BTNACEPTAR", "Aceptar comprobante", 1);
            }
         }
         pr_default.close(0);
         context.WriteHtmlText( "</form><a href=\"wwfacturaelectronica.aspx?true\">Volver</a></body></html>") ;
      }

      void Cell( string caption ,
                 string value )
      {
         context.WriteHtmlText( "<tr><td>"+GxWebStd.Enc(caption)+"</td><td>"+GxWebStd.Enc(value)+"</td></tr>") ;
      }

      public override void initialize( )
      {
         P00AW2_A4FEIDDocTipoCFE = new short[1] ;
         P00AW2_A5FEIDDocSerie = new string[] {""} ;
         P00AW2_A6FEIDDocNro = new int[1] ;
         P00AW2_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P00AW2_A14FEEMIRUCEmisor = new long[1] ;
         P00AW2_A15FEEMIRznSoc = new string[] {""} ;
         P00AW2_A34FETOTTpoMoneda = new string[] {""} ;
         P00AW2_A48FETOTMntTotal = new decimal[1] ;
         P00AW2_A232FEEstadoEntreEmpresas = new string[] {""} ;
         P00AW2_A384FERespuestaConfirmada = new bool[] {false} ;
         P00AW2_A154FEError = new string[] {""} ;
         P00AW3_A56DETNroLinDet = new short[1] ;
         P00AW3_A61DETNomItem = new string[] {""} ;
         P00AW3_A63DETCantidad = new decimal[1] ;
         P00AW3_A64DETUniMed = new string[] {""} ;
         P00AW3_A65DETPrecioUnitario = new decimal[1] ;
         P00AW3_A78DETMontoItem = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new aceptarcomprobantew__default(),
            new Object[][] {
                new Object[] {
               P00AW2_A4FEIDDocTipoCFE, P00AW2_A5FEIDDocSerie, P00AW2_A6FEIDDocNro, P00AW2_A7FEIDDocFchEmis, P00AW2_A14FEEMIRUCEmisor, P00AW2_A15FEEMIRznSoc, P00AW2_A34FETOTTpoMoneda, P00AW2_A48FETOTMntTotal, P00AW2_A232FEEstadoEntreEmpresas, P00AW2_A384FERespuestaConfirmada,
               P00AW2_A154FEError
               }
               , new Object[] {
               P00AW3_A56DETNroLinDet, P00AW3_A61DETNomItem, P00AW3_A63DETCantidad, P00AW3_A64DETUniMed, P00AW3_A65DETPrecioUnitario, P00AW3_A78DETMontoItem
               }
            }
         );
      }

      private int GX_I ;
      private long AV8EmpresaId ;
      private long AV10FECabId ;
      private DateTime AV9FEFechaAlta ;
      private bool AV11IsAuthorized ;
      private SdtContext AV12Context ;
      private short[] P00AW2_A4FEIDDocTipoCFE ;
      private string[] P00AW2_A5FEIDDocSerie ;
      private int[] P00AW2_A6FEIDDocNro ;
      private DateTime[] P00AW2_A7FEIDDocFchEmis ;
      private long[] P00AW2_A14FEEMIRUCEmisor ;
      private string[] P00AW2_A15FEEMIRznSoc ;
      private string[] P00AW2_A34FETOTTpoMoneda ;
      private decimal[] P00AW2_A48FETOTMntTotal ;
      private string[] P00AW2_A232FEEstadoEntreEmpresas ;
      private bool[] P00AW2_A384FERespuestaConfirmada ;
      private string[] P00AW2_A154FEError ;
      private short[] P00AW3_A56DETNroLinDet ;
      private string[] P00AW3_A61DETNomItem ;
      private decimal[] P00AW3_A63DETCantidad ;
      private string[] P00AW3_A64DETUniMed ;
      private decimal[] P00AW3_A65DETPrecioUnitario ;
      private decimal[] P00AW3_A78DETMontoItem ;
      private IDataStoreProvider pr_default ;
   }

   public class aceptarcomprobantew__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00AW2", "SELECT FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFchEmis, FEEMIRUCEmisor, FEEMIRznSoc, FETOTTpoMoneda, FETOTMntTotal, FEEstadoEntreEmpresas, FERespuestaConfirmada, FEError FROM FacturaElectronica WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ? and EmpresaId = ? and FEFacturaEsExterna = 1", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId"), new ParDef("AV12Context__Empresaid")})
            ,new CursorDef("P00AW3", "SELECT DETNroLinDet, DETNomItem, DETCantidad, DETUniMed, DETPrecioUnitario, DETMontoItem FROM FacturaElectronicaDetalle WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ? ORDER BY DETNroLinDet", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((DateTime[]) buf[3])[0] = rslt.getDate(4);
                  ((long[]) buf[4])[0] = rslt.getLong(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((string[]) buf[6])[0] = rslt.getString(7);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(8);
                  ((string[]) buf[8])[0] = rslt.getString(9);
                  ((bool[]) buf[9])[0] = rslt.getBool(10);
                  ((string[]) buf[10])[0] = rslt.getVarchar(11);
                  return;
               case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((decimal[]) buf[2])[0] = rslt.getDecimal(3);
                  ((string[]) buf[3])[0] = rslt.getString(4);
                  ((decimal[]) buf[4])[0] = rslt.getDecimal(5);
                  ((decimal[]) buf[5])[0] = rslt.getDecimal(6);
                  return;
         }
      }
   }
}
