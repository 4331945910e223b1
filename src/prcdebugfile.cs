using System;
using System.IO;
using GeneXus.Application;
namespace GeneXus.Programs {
   /// <summary>Appends a line (time, program, text) to the file of the setting LogFile; a
   /// relative path is taken against the web root.</summary>
   public class prcdebugfile : GXProcedure
   {
      public prcdebugfile( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Pgmname ,
                           string aP1_Texto )
      {
         AV8LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, context.GetSetting("LogFile"));
         File.AppendAllText(AV8LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + aP0_Pgmname + ": " + aP1_Texto + Environment.NewLine);
      }

      private string AV8LogFile ;
   }
}
