using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Entre empresas and received invoices".</summary>
   public class prcgenerarsobreee : GXProcedure
   {
      public prcgenerarsobreee( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out long aP3_SobreEEId )
      {
         aP3_SobreEEId = 0;
      }
   }
}
