using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Entre empresas and received invoices".</summary>
   public class prcborrarmotivos : GXProcedure
   {
      public prcborrarmotivos( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref long aP0_EmpresaId, ref DateTime aP1_FEFechaAlta, ref long aP2_FECabId )
      {
         
      }
   }
}
