using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>The signed-in user's context: the company worked on and the user's role.</summary>
   public class SdtContext : GxUserType
   {
      public SdtContext( ) : base() { }
      public SdtContext( IGxContext context ) : base(context) { }
      public long gxTpr_Empresaid { get; set; }
      public short gxTpr_Rolid { get; set; }
   }
}
