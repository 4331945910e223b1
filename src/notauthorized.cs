using System;
using GeneXus.Application;
using GeneXus.Http;
namespace GeneXus.Programs {
   /// <summary>The page a user without permission is sent to.</summary>
   public class notauthorized : GXHttpHandler
   {
      public override void webExecute( )
      {
         context.WriteHtmlText( "<html><head><title>No autorizado</title></head><body><h1>No autorizado</h1><p>No tiene permisos para acceder a " + GxWebStd.Enc(GetNextPar()) + ".</p></body></html>") ;
      }
   }
}
