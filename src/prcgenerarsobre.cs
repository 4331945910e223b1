using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Sign, envelope, send to DGI and ask for its answer".</summary>
   public class prcgenerarsobre : GXProcedure
   {
      public prcgenerarsobre( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out long aP3_SobreId )
      {
         aP3_SobreId = 0;
      }
   }
}
