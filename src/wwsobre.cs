using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>A Sobre: its data, state and the invoices it holds.</summary>
   public class wwsobre : GXHttpHandler
   {
      public override void webExecute( )
      {
         AV8SobreId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new isauthorized(context ).execute(  "WWSobre", out  AV9IsAuthorized) ;
         if ( ! AV9IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("WWSobre");
            return ;
         }
         new loadcontext(context ).execute( out  AV10Context) ;
         /* Using cursor P00DJ2 */
         pr_default.execute(0, new Object[] {AV8SobreId, AV10Context.gxTpr_Empresaid});
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<html><body><p>No existe el sobre.</p></body></html>") ;
            pr_default.close(0);
            return ;
         }
         context.WriteHtmlText( "<html><head><title>Sobre</title></head><body><h1>Sobre "+AV8SobreId+"</h1><table id=\"SOBRE\">"+"<tr><th>Fecha y hora</th><td>"+context.localUtil.TToC( P00DJ2_A190SobreFechaHora[0], 8, 5, 0, 3, "/", ":", " ")+"</td></tr><tr><th>Estado</th><td id=\"SOBREESTADO\">"+GxWebStd.Enc(P00DJ2_A191SobreEstado[0])+"</td></tr><tr><th>Token</th><td>"+GxWebStd.Enc(P00DJ2_A194SobreToken[0])+"</td></tr><tr><th>Consultado</th><td>"+context.localUtil.TToC( P00DJ2_A199SobreConsultaFechaHora[0], 8, 5, 0, 3, "/", ":", " ")+"</td></tr><tr><th>Error</th><td>"+GxWebStd.Enc(P00DJ2_A196SobreError[0])+"</td></tr></table>") ;
         pr_default.close(0);
         context.WriteHtmlText( "<h2>Comprobantes</h2><table id=\"GRID\"><tr><th>Id</th><th>Tipo</th><th>Serie</th><th>Número</th><th>Fecha</th><th>Receptor</th><th>Moneda</th><th>Total</th><th>Estado</th></tr>") ;
         /* Using cursor P00DJ3 */
         pr_default.execute(1, new Object[] {AV10Context.gxTpr_Empresaid, AV8SobreId});
         while ( (pr_default.getStatus(1) != 101) )
         {
            context.WriteHtmlText( "<tr><td>"+P00DJ3_A3FECabId[0]+"</td><td>"+P00DJ3_A4FEIDDocTipoCFE[0]+"</td><td>"+GxWebStd.Enc(P00DJ3_A5FEIDDocSerie[0])+"</td><td>"+P00DJ3_A6FEIDDocNro[0]+"</td><td>"+context.localUtil.DToC( P00DJ3_A7FEIDDocFchEmis[0], 2, "/")+"</td><td>"+GxWebStd.Enc(P00DJ3_A28FERECRznSocRecep[0])+"</td><td>"+GxWebStd.Enc(P00DJ3_A34FETOTTpoMoneda[0])+"</td><td>"+StringUtil.LTrimStr( P00DJ3_A48FETOTMntTotal[0], 18, 2)+"</td><td>"+GxWebStd.Enc(P00DJ3_A103FECabEstadoFactura[0])+"</td></tr>") ;
            pr_default.readNext(1);
         }
         pr_default.close(1);
         context.WriteHtmlText( "</table></body></html>") ;
      }

      public override void initialize( )
      {
         P00DJ2_A190SobreFechaHora = new DateTime[] {DateTime.MinValue} ;
         P00DJ2_A191SobreEstado = new string[] {""} ;
         P00DJ2_A194SobreToken = new string[] {""} ;
         P00DJ2_A199SobreConsultaFechaHora = new DateTime[] {DateTime.MinValue} ;
         P00DJ2_A196SobreError = new string[] {""} ;
         P00DJ3_A3FECabId = new long[1] ;
         P00DJ3_A4FEIDDocTipoCFE = new short[1] ;
         P00DJ3_A5FEIDDocSerie = new string[] {""} ;
         P00DJ3_A6FEIDDocNro = new int[1] ;
         P00DJ3_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P00DJ3_A28FERECRznSocRecep = new string[] {""} ;
         P00DJ3_A34FETOTTpoMoneda = new string[] {""} ;
         P00DJ3_A48FETOTMntTotal = new decimal[1] ;
         P00DJ3_A103FECabEstadoFactura = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new wwsobre__default(),
            new Object[][] {
                new Object[] {
               P00DJ2_A190SobreFechaHora, P00DJ2_A191SobreEstado, P00DJ2_A194SobreToken, P00DJ2_A199SobreConsultaFechaHora, P00DJ2_A196SobreError
               }
               , new Object[] {
               P00DJ3_A3FECabId, P00DJ3_A4FEIDDocTipoCFE, P00DJ3_A5FEIDDocSerie, P00DJ3_A6FEIDDocNro, P00DJ3_A7FEIDDocFchEmis, P00DJ3_A28FERECRznSocRecep, P00DJ3_A34FETOTTpoMoneda, P00DJ3_A48FETOTMntTotal, P00DJ3_A103FECabEstadoFactura
               }
            }
         );
      }

      private long AV8SobreId ;
      private bool AV9IsAuthorized ;
      private SdtContext AV10Context ;
      private DateTime[] P00DJ2_A190SobreFechaHora ;
      private string[] P00DJ2_A191SobreEstado ;
      private string[] P00DJ2_A194SobreToken ;
      private DateTime[] P00DJ2_A199SobreConsultaFechaHora ;
      private string[] P00DJ2_A196SobreError ;
      private long[] P00DJ3_A3FECabId ;
      private short[] P00DJ3_A4FEIDDocTipoCFE ;
      private string[] P00DJ3_A5FEIDDocSerie ;
      private int[] P00DJ3_A6FEIDDocNro ;
      private DateTime[] P00DJ3_A7FEIDDocFchEmis ;
      private string[] P00DJ3_A28FERECRznSocRecep ;
      private string[] P00DJ3_A34FETOTTpoMoneda ;
      private decimal[] P00DJ3_A48FETOTMntTotal ;
      private string[] P00DJ3_A103FECabEstadoFactura ;
      private IDataStoreProvider pr_default ;
   }

   public class wwsobre__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00DJ2", "SELECT SobreFechaHora, SobreEstado, SobreToken, SobreConsultaFechaHora, SobreError FROM Sobre WHERE SobreId = ? and EmpresaId = ?", false, new ParDef[] {new ParDef("AV8SobreId"), new ParDef("AV10Context__Empresaid")})
            ,new CursorDef("P00DJ3", "SELECT FECabId, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFchEmis, FERECRznSocRecep, FETOTTpoMoneda, FETOTMntTotal, FECabEstadoFactura FROM FacturaElectronica WHERE EmpresaId = ? and SobreId = ? ORDER BY FECabId", false, new ParDef[] {new ParDef("AV10Context__Empresaid"), new ParDef("AV8SobreId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
                  ((string[]) buf[1])[0] = rslt.getString(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  return;
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getString(3);
                  ((int[]) buf[3])[0] = rslt.getInt(4);
                  ((DateTime[]) buf[4])[0] = rslt.getDate(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((string[]) buf[6])[0] = rslt.getString(7);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(8);
                  ((string[]) buf[8])[0] = rslt.getString(9);
                  return;
         }
      }
   }
}
