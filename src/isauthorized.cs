using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Stand-in for the access check of the sign-in system, which this program does not
   /// include: a user is authorized when the context has a role.</summary>
   public class isauthorized : GXProcedure
   {
      public isauthorized( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_GxObject ,
                           out bool aP1_Authorized )
      {
         new loadcontext(context ).execute( out  AV8Context) ;
         aP1_Authorized = ( AV8Context.gxTpr_Rolid != 0 );
      }

      private SdtContext AV8Context ;
   }
}
