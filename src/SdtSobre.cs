using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Synchronise an invoice with the cloud application".</summary>
   public class SdtSobre : GxUserType
   {
      public SdtSobre( IGxContext context ) : base(context) { }
      public void Load( long AV1EmpresaId, long AV2SobreId ) { }
   }
}
