using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Synchronise an invoice with the cloud application".</summary>
   public class getextradatafactura : GXProcedure
   {
      public getextradatafactura( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out SdtWSUpgradeFacturaExtraData aP3_ExtraData )
      {
         aP3_ExtraData = new SdtWSUpgradeFacturaExtraData(context);
      }
   }
}
