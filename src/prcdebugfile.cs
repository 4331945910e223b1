using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Print and mail the invoices as PDF".</summary>
   public class prcdebugfile : GXProcedure
   {
      public prcdebugfile( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Pgmname, string aP1_Texto )
      {
         
      }
   }
}
