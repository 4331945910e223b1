using System;
using System.IO;
using GeneXus.Application;
namespace GeneXus.Programs {
   public class prcdebug : GXProcedure
   {
      public prcdebug( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Texto )
      {
         File.AppendAllText(context.GetSetting("LogFile"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + aP0_Texto + Environment.NewLine);
      }
   }
}
