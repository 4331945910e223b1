using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Print and mail the invoices as PDF".</summary>
   public class enviarcorreodatosenparam : GXProcedure
   {
      public enviarcorreodatosenparam( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId, string aP1_To, string aP2_Adjunto1, string aP3_Adjunto2, string aP4_Adjunto3, string aP5_Adjunto4, string aP6_Adjunto5, ref string aP7_Asunto, ref string aP8_Body, ref short aP9_Tipo, out bool aP10_Error, out string aP11_ErrorMsg )
      {
         aP10_Error = false; aP11_ErrorMsg = "";
      }
   }
}
