using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Loads the user's context from the web session. Sign-in is not part of this
   /// program: the first time, the company and role come from the settings EmpresaId and RolId,
   /// and the context then stays in the web session.</summary>
   public class loadcontext : GXProcedure
   {
      public loadcontext( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtContext aP0_Context )
      {
         this.AV8Context = new SdtContext(context) ;
         initialize();
         executePrivate();
         aP0_Context=this.AV8Context;
      }

      public SdtContext executeUdp( )
      {
         execute(out AV8Context);
         return AV8Context ;
      }

      void executePrivate( )
      {
         AV9Session = context.GetSession();
         if ( ! AV8Context.FromXml(AV9Session.Get("Context"), "") )
         {
            AV8Context.gxTpr_Empresaid = (long)(NumberUtil.Val( context.GetSetting("EmpresaId"), "."));
            AV8Context.gxTpr_Rolid = (short)(NumberUtil.Val( context.GetSetting("RolId"), "."));
            AV9Session.Set("Context", AV8Context.ToXml(false, true, "Context", "sdt.example"));
         }
      }

      private SdtContext AV8Context ;
      private IGxSession AV9Session ;
   }
}
