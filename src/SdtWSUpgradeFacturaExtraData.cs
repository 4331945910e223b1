using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>The invoice's data an upgrade carries to the cloud application.</summary>
   public class SdtWSUpgradeFacturaExtraData : GxUserType
   {
      public SdtWSUpgradeFacturaExtraData( IGxContext context ) : base(context) { }
      public string gxTpr_Fecabestadofactura { get; set; } = "";
      public string gxTpr_Fehash { get; set; } = "";
      public long gxTpr_Sobreid { get; set; }
      public string gxTpr_Sobrerespuestaxml { get; set; } = "";
      public string gxTpr_Sobrerespuestacfexml { get; set; } = "";
   }
}
