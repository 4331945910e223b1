using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>The receiver's answer to the entre-empresas envelope as a file download.</summary>
   public class adownloadacksobreee : GXHttpHandler
   {
      public override void webExecute( )
      {
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9SobreEEId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new isauthorized(context ).execute(  "ADownloadACKSobreEE", out  AV10IsAuthorized) ;
         if ( ! AV10IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("ADownloadACKSobreEE");
            return ;
         }
         new loadcontext(context ).execute( out  AV11Context) ;
         /* Using cursor P00DH2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreEEId, AV11Context.gxTpr_Empresaid});
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<html><body><p>No existe el sobre entre empresas.</p></body></html>") ;
         }
         else if ( String.IsNullOrEmpty(StringUtil.RTrim( P00DH2_A240SobreEERespuestaXML[0])) )
         {
            context.WriteHtmlText( "<html><body><p>El sobre entre empresas no tiene respuesta guardada.</p></body></html>") ;
         }
         else
         {
            context.HttpContext.Response.ContentType = "text/xml";
            context.HttpContext.Response.AddHeader("Content-Disposition", "attachment; filename=ACKSobreEE_" + AV9SobreEEId + ".xml");
            context.HttpContext.Response.Write(P00DH2_A240SobreEERespuestaXML[0]);
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         P00DH2_A240SobreEERespuestaXML = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new adownloadacksobreee__default(),
            new Object[][] {
                new Object[] {
               P00DH2_A240SobreEERespuestaXML
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9SobreEEId ;
      private bool AV10IsAuthorized ;
      private SdtContext AV11Context ;
      private string[] P00DH2_A240SobreEERespuestaXML ;
      private IDataStoreProvider pr_default ;
   }

   public class adownloadacksobreee__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00DH2", "SELECT SobreEERespuestaXML FROM SobreEE WHERE EmpresaId = ? and SobreEEId = ? and EmpresaId = ?", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9SobreEEId"), new ParDef("AV11Context__Empresaid")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
      }
   }
}
