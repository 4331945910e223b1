using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Mark an invoice in use, delete a contingency invoice".</summary>
   public class prceliminarcontingencia : GXProcedure
   {
      public prceliminarcontingencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId, long aP1_FECabId, DateTime aP2_FEFechaAlta )
      {
         
      }
   }
}
