using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>The invoice's signed CFE XML as a file download.</summary>
   public class adownloadcfe : GXHttpHandler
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
         new isauthorized(context ).execute(  "ADownloadCFE", out  AV11IsAuthorized) ;
         if ( ! AV11IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("ADownloadCFE");
            return ;
         }
         new loadcontext(context ).execute( out  AV12Context) ;
         /* Using cursor P00DC2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId, AV12Context.gxTpr_Empresaid});
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<html><body><p>No existe el comprobante.</p></body></html>") ;
         }
         else if ( String.IsNullOrEmpty(StringUtil.RTrim( P00DC2_A156FEXMLFirmadoSinSobre[0])) )
         {
            context.WriteHtmlText( "<html><body><p>El comprobante no tiene CFE firmado.</p></body></html>") ;
         }
         else
         {
            context.HttpContext.Response.ContentType = "text/xml";
            context.HttpContext.Response.AddHeader("Content-Disposition", "attachment; filename=CFE_" + P00DC2_A4FEIDDocTipoCFE[0] + "_" + StringUtil.RTrim( P00DC2_A5FEIDDocSerie[0]) + P00DC2_A6FEIDDocNro[0] + ".xml");
            context.HttpContext.Response.Write(P00DC2_A156FEXMLFirmadoSinSobre[0]);
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         P00DC2_A156FEXMLFirmadoSinSobre = new string[] {""} ;
         P00DC2_A4FEIDDocTipoCFE = new short[1] ;
         P00DC2_A5FEIDDocSerie = new string[] {""} ;
         P00DC2_A6FEIDDocNro = new int[1] ;
         pr_default = new DataStoreProvider(context, new adownloadcfe__default(),
            new Object[][] {
                new Object[] {
               P00DC2_A156FEXMLFirmadoSinSobre, P00DC2_A4FEIDDocTipoCFE, P00DC2_A5FEIDDocSerie, P00DC2_A6FEIDDocNro
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private bool AV11IsAuthorized ;
      private SdtContext AV12Context ;
      private string[] P00DC2_A156FEXMLFirmadoSinSobre ;
      private short[] P00DC2_A4FEIDDocTipoCFE ;
      private string[] P00DC2_A5FEIDDocSerie ;
      private int[] P00DC2_A6FEIDDocNro ;
      private IDataStoreProvider pr_default ;
   }

   public class adownloadcfe__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00DC2", "SELECT FEXMLFirmadoSinSobre, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro FROM FacturaElectronica WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ? and EmpresaId = ?", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId"), new ParDef("AV12Context__Empresaid")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
         ((short[]) buf[1])[0] = rslt.getShort(2);
         ((string[]) buf[2])[0] = rslt.getString(3);
         ((int[]) buf[3])[0] = rslt.getInt(4);
      }
   }
}
