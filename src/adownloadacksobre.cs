using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>The DGI's answer to the Sobre as a file download.</summary>
   public class adownloadacksobre : GXHttpHandler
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
         new isauthorized(context ).execute(  "ADownloadACKSobre", out  AV10IsAuthorized) ;
         if ( ! AV10IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("ADownloadACKSobre");
            return ;
         }
         new loadcontext(context ).execute( out  AV11Context) ;
         /* Using cursor P00DE2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreId, AV11Context.gxTpr_Empresaid});
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<html><body><p>No existe el sobre.</p></body></html>") ;
         }
         else if ( String.IsNullOrEmpty(StringUtil.RTrim( P00DE2_A193SobreRespuestaXML[0])) )
         {
            context.WriteHtmlText( "<html><body><p>El sobre no tiene respuesta de DGI guardada.</p></body></html>") ;
         }
         else
         {
            context.HttpContext.Response.ContentType = "text/xml";
            context.HttpContext.Response.AddHeader("Content-Disposition", "attachment; filename=ACKSobre_" + AV9SobreId + ".xml");
            context.HttpContext.Response.Write(P00DE2_A193SobreRespuestaXML[0]);
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         P00DE2_A193SobreRespuestaXML = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new adownloadacksobre__default(),
            new Object[][] {
                new Object[] {
               P00DE2_A193SobreRespuestaXML
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9SobreId ;
      private bool AV10IsAuthorized ;
      private SdtContext AV11Context ;
      private string[] P00DE2_A193SobreRespuestaXML ;
      private IDataStoreProvider pr_default ;
   }

   public class adownloadacksobre__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00DE2", "SELECT SobreRespuestaXML FROM Sobre WHERE EmpresaId = ? and SobreId = ? and EmpresaId = ?", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9SobreId"), new ParDef("AV11Context__Empresaid")})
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
