using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>A grid's page and filter values, kept in the web session between visits.</summary>
   public class SdtGridState : GxUserType
   {
      public SdtGridState( IGxContext context ) : base(context) { gxTpr_Filtervalues = new GXBaseCollection<SdtGridState_FilterValue>(); }
      public short gxTpr_Currentpage { get; set; }
      public GXBaseCollection<SdtGridState_FilterValue> gxTpr_Filtervalues { get; set; }
   }

   public class SdtGridState_FilterValue : GxUserType
   {
      public SdtGridState_FilterValue( IGxContext context ) : base(context) { gxTpr_Value = ""; }
      public string gxTpr_Value { get; set; }
   }
}
