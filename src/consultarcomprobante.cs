using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>The invoice's state at the DGI: its Sobre, token, consult time and the answers stored.</summary>
   public class consultarcomprobante : GXHttpHandler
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
         new isauthorized(context ).execute(  "ConsultarComprobante", out  AV11IsAuthorized) ;
         if ( ! AV11IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("ConsultarComprobante");
            return ;
         }
         new loadcontext(context ).execute( out  AV12Context) ;
         /* Using cursor P00DM2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId, AV12Context.gxTpr_Empresaid});
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<html><body><p>No existe el comprobante.</p></body></html>") ;
         }
         else
         {
            context.WriteHtmlText( "<html><head><title>Consulta a DGI</title></head><body><h1>Comprobante "+P00DM2_A4FEIDDocTipoCFE[0]+" "+GxWebStd.Enc(P00DM2_A5FEIDDocSerie[0])+" "+P00DM2_A6FEIDDocNro[0]+"</h1><table id=\"CONSULTA\">"
               +"<tr><th>Estado</th><td id=\"ESTADO\">"+GxWebStd.Enc(P00DM2_A103FECabEstadoFactura[0])+"</td></tr><tr><th>Error</th><td>"+GxWebStd.Enc(P00DM2_A154FEError[0])+"</td></tr>"
               +"<tr><th>Sobre</th><td id=\"SOBREID\">"+(P00DM2_n157SobreId[0] ? "Sin sobre" : ""+P00DM2_A157SobreId[0])+"</td></tr><tr><th>Estado del sobre</th><td>"+GxWebStd.Enc(P00DM2_A191SobreEstado[0])+"</td></tr>"
               +"<tr><th>Enviado</th><td>"+context.localUtil.TToC( P00DM2_A190SobreFechaHora[0], 8, 5, 0, 3, "/", ":", " ")+"</td></tr><tr><th>Token</th><td id=\"TOKEN\">"+GxWebStd.Enc(P00DM2_A194SobreToken[0])+"</td></tr>"
               +"<tr><th>Consultado</th><td>"+context.localUtil.TToC( P00DM2_A199SobreConsultaFechaHora[0], 8, 5, 0, 3, "/", ":", " ")+"</td></tr><tr><th>Error del sobre</th><td>"+GxWebStd.Enc(P00DM2_A196SobreError[0])+"</td></tr>"
               +"<tr><th>Respuesta al sobre</th><td><pre>"+GxWebStd.Enc(P00DM2_A193SobreRespuestaXML[0])+"</pre></td></tr><tr><th>Respuesta a los CFE</th><td><pre>"+GxWebStd.Enc(P00DM2_A195SobreRespuestaCFEXML[0])+"</pre></td></tr></table></body></html>") ;
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         P00DM2_A4FEIDDocTipoCFE = new short[1] ;
         P00DM2_A5FEIDDocSerie = new string[] {""} ;
         P00DM2_A6FEIDDocNro = new int[1] ;
         P00DM2_A103FECabEstadoFactura = new string[] {""} ;
         P00DM2_A154FEError = new string[] {""} ;
         P00DM2_A157SobreId = new long[1] ;
         P00DM2_n157SobreId = new bool[] {false} ;
         P00DM2_A191SobreEstado = new string[] {""} ;
         P00DM2_A190SobreFechaHora = new DateTime[] {DateTime.MinValue} ;
         P00DM2_A194SobreToken = new string[] {""} ;
         P00DM2_A199SobreConsultaFechaHora = new DateTime[] {DateTime.MinValue} ;
         P00DM2_A196SobreError = new string[] {""} ;
         P00DM2_A193SobreRespuestaXML = new string[] {""} ;
         P00DM2_A195SobreRespuestaCFEXML = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new consultarcomprobante__default(),
            new Object[][] {
                new Object[] {
               P00DM2_A4FEIDDocTipoCFE, P00DM2_A5FEIDDocSerie, P00DM2_A6FEIDDocNro, P00DM2_A103FECabEstadoFactura, P00DM2_A154FEError, P00DM2_A157SobreId, P00DM2_n157SobreId, P00DM2_A191SobreEstado, P00DM2_A190SobreFechaHora, P00DM2_A194SobreToken,
               P00DM2_A199SobreConsultaFechaHora, P00DM2_A196SobreError, P00DM2_A193SobreRespuestaXML, P00DM2_A195SobreRespuestaCFEXML
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private bool AV11IsAuthorized ;
      private SdtContext AV12Context ;
      private short[] P00DM2_A4FEIDDocTipoCFE ;
      private string[] P00DM2_A5FEIDDocSerie ;
      private int[] P00DM2_A6FEIDDocNro ;
      private string[] P00DM2_A103FECabEstadoFactura ;
      private string[] P00DM2_A154FEError ;
      private long[] P00DM2_A157SobreId ;
      private bool[] P00DM2_n157SobreId ;
      private string[] P00DM2_A191SobreEstado ;
      private DateTime[] P00DM2_A190SobreFechaHora ;
      private string[] P00DM2_A194SobreToken ;
      private DateTime[] P00DM2_A199SobreConsultaFechaHora ;
      private string[] P00DM2_A196SobreError ;
      private string[] P00DM2_A193SobreRespuestaXML ;
      private string[] P00DM2_A195SobreRespuestaCFEXML ;
      private IDataStoreProvider pr_default ;
   }

   public class consultarcomprobante__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00DM2", "SELECT T1.FEIDDocTipoCFE, T1.FEIDDocSerie, T1.FEIDDocNro, T1.FECabEstadoFactura, T1.FEError, T1.SobreId, T2.SobreEstado, T2.SobreFechaHora, T2.SobreToken, T2.SobreConsultaFechaHora, T2.SobreError, T2.SobreRespuestaXML, T2.SobreRespuestaCFEXML FROM (FacturaElectronica T1 LEFT JOIN Sobre T2 ON T2.SobreId = T1.SobreId) WHERE T1.EmpresaId = ? and T1.FEFechaAlta = ? and T1.FECabId = ? and T1.EmpresaId = ?", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId"), new ParDef("AV12Context__Empresaid")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((short[]) buf[0])[0] = rslt.getShort(1);
         ((string[]) buf[1])[0] = rslt.getString(2);
         ((int[]) buf[2])[0] = rslt.getInt(3);
         ((string[]) buf[3])[0] = rslt.getString(4);
         ((string[]) buf[4])[0] = rslt.getVarchar(5);
         ((long[]) buf[5])[0] = rslt.getLong(6);
         ((bool[]) buf[6])[0] = rslt.wasNull(6);
         ((string[]) buf[7])[0] = rslt.getString(7);
         ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(8);
         ((string[]) buf[9])[0] = rslt.getVarchar(9);
         ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(10);
         ((string[]) buf[11])[0] = rslt.getVarchar(11);
         ((string[]) buf[12])[0] = rslt.getVarchar(12);
         ((string[]) buf[13])[0] = rslt.getVarchar(13);
      }
   }
}
