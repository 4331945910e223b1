using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>One stored XML of an envelope (Sobre or SobreEE) of the user's company as a file download.
   /// Each download page names its object, the cursor that reads the XML by company and envelope,
   /// its two messages (no envelope, nothing stored) and its file name.</summary>
   public class adownloadsobrexml : GXHttpHandler
   {
      public adownloadsobrexml( string aP0_ObjectName ,
                                string aP1_Select ,
                                string aP2_NoExiste ,
                                string aP3_NoGuardado ,
                                string aP4_FilePrefix )
      {
         this.AV12ObjectName = aP0_ObjectName;
         this.AV13Select = aP1_Select;
         this.AV14NoExiste = aP2_NoExiste;
         this.AV15NoGuardado = aP3_NoGuardado;
         this.AV16FilePrefix = aP4_FilePrefix;
      }

      public override void webExecute( )
      {
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9SobreId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new isauthorized(context ).execute(  AV12ObjectName, out  AV10IsAuthorized) ;
         if ( ! AV10IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode(AV12ObjectName);
            return ;
         }
         new loadcontext(context ).execute( out  AV11Context) ;
         /* Using cursor P00DX2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreId, AV11Context.gxTpr_Empresaid});
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<html><body><p>" + AV14NoExiste + "</p></body></html>") ;
         }
         else if ( String.IsNullOrEmpty(StringUtil.RTrim( P00DX2_AXML[0])) )
         {
            context.WriteHtmlText( "<html><body><p>" + AV15NoGuardado + "</p></body></html>") ;
         }
         else
         {
            context.HttpContext.Response.ContentType = "text/xml";
            context.HttpContext.Response.AddHeader("Content-Disposition", "attachment; filename=" + AV16FilePrefix + AV9SobreId + ".xml");
            context.HttpContext.Response.Write(P00DX2_AXML[0]);
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         P00DX2_AXML = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new adownloadsobrexml__default(AV13Select),
            new Object[][] {
                new Object[] {
               P00DX2_AXML
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9SobreId ;
      private bool AV10IsAuthorized ;
      private SdtContext AV11Context ;
      private string AV12ObjectName ;
      private string AV13Select ;
      private string AV14NoExiste ;
      private string AV15NoGuardado ;
      private string AV16FilePrefix ;
      private string[] P00DX2_AXML ;
      private IDataStoreProvider pr_default ;
   }

   public class adownloadsobrexml__default : DataStoreHelperBase, IDataStoreHelper
   {
      public adownloadsobrexml__default( string select )
      {
         this.select = select;
      }

      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00DX2", select, false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9SobreId"), new ParDef("AV11Context__Empresaid")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
      }

      private string select ;
   }
}
