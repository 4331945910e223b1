using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Converts a text to a state code of the state domains: a two-letter code stays
   /// when it is one of them, else it becomes empty.</summary>
   public class convcharadominiochar : GXProcedure
   {
      public convcharadominiochar( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Texto ,
                           out string aP1_Dominio )
      {
         AV8Texto = StringUtil.Trim( aP0_Texto);
         aP1_Dominio = "";
         foreach ( string AV9Codigo in new string[] {"PF", "FS", "PS", "CT", "AE", "CE", "BE", "BS", "ER", "SL", "CA", "NA", "PE", "AS"} )
         {
            if ( StringUtil.StrCmp(AV8Texto, AV9Codigo) == 0 )
            {
               aP1_Dominio = AV9Codigo;
            }
         }
      }

      private string AV8Texto ;
   }
}
