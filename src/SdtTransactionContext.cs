using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Where a transaction was called from, so it can go back there.</summary>
   public class SdtTransactionContext : GxUserType
   {
      public SdtTransactionContext( IGxContext context ) : base(context)
      {
         gxTpr_Callerobject = ""; gxTpr_Callerurl = ""; gxTpr_Transactionname = "";
      }
      public string gxTpr_Callerobject { get; set; }
      public bool gxTpr_Callerondelete { get; set; }
      public string gxTpr_Callerurl { get; set; }
      public string gxTpr_Transactionname { get; set; }
   }
}
