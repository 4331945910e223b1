using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>The DGI's answer for the Sobre's CFEs as a file download.</summary>
   public class adownloadackcfesobre : GXHttpHandler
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
         new isauthorized(context ).execute(  "ADownloadACKCFESobre", out  AV10IsAuthorized) ;
         if ( ! AV10IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("ADownloadACKCFESobre");
            return ;
         }
         new loadcontext(context ).execute( out  AV11Context) ;
         /* Using cursor P00DF2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreId, AV11Context.gxTpr_Empresaid});
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<html><body><p>No existe el sobre.</p></body></html>") ;
         }
         else if ( String.IsNullOrEmpty(StringUtil.RTrim( P00DF2_A195SobreRespuestaCFEXML[0])) )
         {
            context.WriteHtmlText( "<html><body><p>El sobre no tiene respuesta de DGI para sus CFE guardada.</p></body></html>") ;
         }
         else
         {
            context.HttpContext.Response.ContentType = "text/xml";
            context.HttpContext.Response.AddHeader("Content-Disposition", "attachment; filename=ACKCFE_" + AV9SobreId + ".xml");
            context.HttpContext.Response.Write(P00DF2_A195SobreRespuestaCFEXML[0]);
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         P00DF2_A195SobreRespuestaCFEXML = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new adownloadackcfesobre__default(),
            new Object[][] {
                new Object[] {
               P00DF2_A195SobreRespuestaCFEXML
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9SobreId ;
      private bool AV10IsAuthorized ;
      private SdtContext AV11Context ;
      private string[] P00DF2_A195SobreRespuestaCFEXML ;
      private IDataStoreProvider pr_default ;
   }

   public class adownloadackcfesobre__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00DF2", "SELECT SobreRespuestaCFEXML FROM Sobre WHERE EmpresaId = ? and SobreId = ? and EmpresaId = ?", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9SobreId"), new ParDef("AV11Context__Empresaid")})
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
