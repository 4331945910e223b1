using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Synchronise an invoice with the cloud application".</summary>
   public class SdtWSExisteFactura
   {
      public SdtWSExisteFactura( IGxContext context ) { }
      public void execute( long EmpresaId, DateTime FEFechaAlta, string FEFacturaIdUnico, ref string ErrorMsg, ref bool Existe ) { }
   }

   /// <summary>Compile-only shell: filled by the issue "Synchronise an invoice with the cloud application".</summary>
   public class SdtWSUpgradeFactura
   {
      public SdtWSUpgradeFactura( IGxContext context ) { }
      public void execute( long EmpresaId, DateTime FEFechaAlta, string FEFacturaIdUnico, SdtWSUpgradeFacturaExtraData ExtraData, ref string ErrorMsg, ref bool Ok ) { }
   }

   /// <summary>Compile-only shell: filled by the issue "Synchronise an invoice with the cloud application".</summary>
   public class SdtWSUpgradeFacturaExtraData : GxUserType
   {
      public SdtWSUpgradeFacturaExtraData( IGxContext context ) : base(context) { }
   }
}
