using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Mark an invoice in use, delete a contingency invoice".</summary>
   public class prccambiafacturaenuso : GXProcedure
   {
      public prccambiafacturaenuso( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, bool aP3_FEFacturaEnUso )
      {
         
      }
   }
}
