using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>An entre-empresas envelope (SobreEE): its data, state and the invoices it holds.</summary>
   public class wwsobreee : GXHttpHandler
   {
      public override void webExecute( )
      {
         AV8SobreEEId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new isauthorized(context ).execute(  "WWSobreEE", out  AV9IsAuthorized) ;
         if ( ! AV9IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("WWSobreEE");
            return ;
         }
         new loadcontext(context ).execute( out  AV10Context) ;
         /* Using cursor P00DK2 */
         pr_default.execute(0, new Object[] {AV8SobreEEId, AV10Context.gxTpr_Empresaid});
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<html><body><p>No existe el sobre entre empresas.</p></body></html>") ;
            pr_default.close(0);
            return ;
         }
         context.WriteHtmlText( "<html><head><title>Sobre entre empresas</title></head><body><h1>Sobre entre empresas "+AV8SobreEEId+"</h1><table id=\"SOBREEE\">"+"<tr><th>Fecha y hora</th><td>"+context.localUtil.TToC( P00DK2_A237SobreEEFechaHora[0], 8, 5, 0, 3, "/", ":", " ")+"</td></tr><tr><th>Estado</th><td id=\"SOBREEEESTADO\">"+GxWebStd.Enc(P00DK2_A238SobreEEEstado[0])+"</td></tr><tr><th>Correo</th><td>"+GxWebStd.Enc(P00DK2_A242SobreEECorreo[0])+"</td></tr></table>") ;
         pr_default.close(0);
         context.WriteHtmlText( "<h2>Comprobantes</h2><table id=\"GRID\"><tr><th>Id</th><th>Tipo</th><th>Serie</th><th>Número</th><th>Fecha</th><th>Receptor</th><th>Moneda</th><th>Total</th><th>Estado</th></tr>") ;
         /* Using cursor P00DK3 */
         pr_default.execute(1, new Object[] {AV10Context.gxTpr_Empresaid, AV8SobreEEId});
         while ( (pr_default.getStatus(1) != 101) )
         {
            context.WriteHtmlText( "<tr><td>"+P00DK3_A3FECabId[0]+"</td><td>"+P00DK3_A4FEIDDocTipoCFE[0]+"</td><td>"+GxWebStd.Enc(P00DK3_A5FEIDDocSerie[0])+"</td><td>"+P00DK3_A6FEIDDocNro[0]+"</td><td>"+context.localUtil.DToC( P00DK3_A7FEIDDocFchEmis[0], 2, "/")+"</td><td>"+GxWebStd.Enc(P00DK3_A28FERECRznSocRecep[0])+"</td><td>"+GxWebStd.Enc(P00DK3_A34FETOTTpoMoneda[0])+"</td><td>"+StringUtil.LTrimStr( P00DK3_A48FETOTMntTotal[0], 18, 2)+"</td><td>"+GxWebStd.Enc(P00DK3_A232FEEstadoEntreEmpresas[0])+"</td></tr>") ;
            pr_default.readNext(1);
         }
         pr_default.close(1);
         context.WriteHtmlText( "</table></body></html>") ;
      }

      public override void initialize( )
      {
         P00DK2_A237SobreEEFechaHora = new DateTime[] {DateTime.MinValue} ;
         P00DK2_A238SobreEEEstado = new string[] {""} ;
         P00DK2_A242SobreEECorreo = new string[] {""} ;
         P00DK3_A3FECabId = new long[1] ;
         P00DK3_A4FEIDDocTipoCFE = new short[1] ;
         P00DK3_A5FEIDDocSerie = new string[] {""} ;
         P00DK3_A6FEIDDocNro = new int[1] ;
         P00DK3_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P00DK3_A28FERECRznSocRecep = new string[] {""} ;
         P00DK3_A34FETOTTpoMoneda = new string[] {""} ;
         P00DK3_A48FETOTMntTotal = new decimal[1] ;
         P00DK3_A232FEEstadoEntreEmpresas = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new wwsobreee__default(),
            new Object[][] {
                new Object[] {
               P00DK2_A237SobreEEFechaHora, P00DK2_A238SobreEEEstado, P00DK2_A242SobreEECorreo
               }
               , new Object[] {
               P00DK3_A3FECabId, P00DK3_A4FEIDDocTipoCFE, P00DK3_A5FEIDDocSerie, P00DK3_A6FEIDDocNro, P00DK3_A7FEIDDocFchEmis, P00DK3_A28FERECRznSocRecep, P00DK3_A34FETOTTpoMoneda, P00DK3_A48FETOTMntTotal, P00DK3_A232FEEstadoEntreEmpresas
               }
            }
         );
      }

      private long AV8SobreEEId ;
      private bool AV9IsAuthorized ;
      private SdtContext AV10Context ;
      private DateTime[] P00DK2_A237SobreEEFechaHora ;
      private string[] P00DK2_A238SobreEEEstado ;
      private string[] P00DK2_A242SobreEECorreo ;
      private long[] P00DK3_A3FECabId ;
      private short[] P00DK3_A4FEIDDocTipoCFE ;
      private string[] P00DK3_A5FEIDDocSerie ;
      private int[] P00DK3_A6FEIDDocNro ;
      private DateTime[] P00DK3_A7FEIDDocFchEmis ;
      private string[] P00DK3_A28FERECRznSocRecep ;
      private string[] P00DK3_A34FETOTTpoMoneda ;
      private decimal[] P00DK3_A48FETOTMntTotal ;
      private string[] P00DK3_A232FEEstadoEntreEmpresas ;
      private IDataStoreProvider pr_default ;
   }

   public class wwsobreee__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00DK2", "SELECT SobreEEFechaHora, SobreEEEstado, SobreEECorreo FROM SobreEE WHERE SobreEEId = ? and EmpresaId = ?", false, new ParDef[] {new ParDef("AV8SobreEEId"), new ParDef("AV10Context__Empresaid")})
            ,new CursorDef("P00DK3", "SELECT FECabId, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFchEmis, FERECRznSocRecep, FETOTTpoMoneda, FETOTMntTotal, FEEstadoEntreEmpresas FROM FacturaElectronica WHERE EmpresaId = ? and SobreEEId = ? ORDER BY FECabId", false, new ParDef[] {new ParDef("AV10Context__Empresaid"), new ParDef("AV8SobreEEId")})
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
