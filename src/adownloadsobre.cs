using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>The Sobre's XML as it was sent to the DGI as a file download.</summary>
   public class adownloadsobre : GXHttpHandler
   {
      public override void webExecute( )
      {
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9SobreId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new isauthorized(context ).execute(  "ADownloadSobre", out  AV10IsAuthorized) ;
         if ( ! AV10IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("ADownloadSobre");
            return ;
         }
         new loadcontext(context ).execute( out  AV11Context) ;
         /* Using cursor P00DD2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreId, AV11Context.gxTpr_Empresaid});
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<html><body><p>No existe el sobre.</p></body></html>") ;
         }
         else if ( String.IsNullOrEmpty(StringUtil.RTrim( P00DD2_A192SobreXML[0])) )
         {
            context.WriteHtmlText( "<html><body><p>El sobre no tiene XML guardado.</p></body></html>") ;
         }
         else
         {
            context.HttpContext.Response.ContentType = "text/xml";
            context.HttpContext.Response.AddHeader("Content-Disposition", "attachment; filename=Sobre_" + AV9SobreId + ".xml");
            context.HttpContext.Response.Write(P00DD2_A192SobreXML[0]);
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         P00DD2_A192SobreXML = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new adownloadsobre__default(),
            new Object[][] {
                new Object[] {
               P00DD2_A192SobreXML
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9SobreId ;
      private bool AV10IsAuthorized ;
      private SdtContext AV11Context ;
      private string[] P00DD2_A192SobreXML ;
      private IDataStoreProvider pr_default ;
   }

   public class adownloadsobre__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00DD2", "SELECT SobreXML FROM Sobre WHERE EmpresaId = ? and SobreId = ? and EmpresaId = ?", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9SobreId"), new ParDef("AV11Context__Empresaid")})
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
