using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Sign, envelope, send to DGI and ask for its answer".</summary>
   public class prcdebug : GXProcedure
   {
      public prcdebug( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Texto )
      {
         
      }
   }
}
