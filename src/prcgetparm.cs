using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Print and mail the invoices as PDF".</summary>
   public class prcgetparm : GXProcedure
   {
      public prcgetparm( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_ParmCod, out string aP1_ParmValor )
      {
         aP1_ParmValor = "";
      }
   }
}
