using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>The print link of the grid: the invoice of the user's company as a PDF in the
   /// browser (parameters: EmpresaId, FEFechaAlta, FECabId, FileName, FEHash; the
   /// file name is not used: the PDF goes to the browser).</summary>
   public class arcomprobantecfe : GXHttpHandler
   {
      public override void webExecute( )
      {
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9FEFechaAlta = DateTimeUtil.ParseDateParm( GetNextPar( ));
         AV10FECabId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         GetNextPar( );
         AV12FEHash = GetNextPar( );
         executePrivate();
      }

      void executePrivate( )
      {
         new isauthorized(context ).execute(  "ARComprobanteCFE", out  AV13IsAuthorized) ;
         if ( ! AV13IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("ARComprobanteCFE");
            return ;
         }
         new loadcontext(context ).execute( out  AV14Context) ;
         AV15TmpFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");
         if ( AV8EmpresaId == AV14Context.gxTpr_Empresaid )
         {
            new rcomprobantecfeinternal(context ).execute( ref  AV8EmpresaId, ref  AV9FEFechaAlta, ref  AV10FECabId, ref  AV15TmpFile, ref  AV12FEHash) ;
         }
         if ( ! File.Exists(AV15TmpFile) )
         {
            context.WriteHtmlText( "<html><body><p>No existe el comprobante.</p></body></html>") ;
            return ;
         }
         context.HttpContext.Response.ContentType = "application/pdf";
         context.HttpContext.Response.AddHeader("Content-Disposition", "inline; filename=fact-" + AV10FECabId + ".pdf");
         context.HttpContext.Response.BinaryWrite(File.ReadAllBytes(AV15TmpFile));
         File.Delete(AV15TmpFile);
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private string AV12FEHash ;
      private bool AV13IsAuthorized ;
      private SdtContext AV14Context ;
      private string AV15TmpFile ;
   }
}
