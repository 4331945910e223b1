using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Print and mail the invoices as PDF".</summary>
   public class rcomprobantecfeinternal : GXProcedure
   {
      public rcomprobantecfeinternal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref long aP0_EmpresaId, ref DateTime aP1_FEFechaAlta, ref long aP2_FECabId, ref string aP3_FileName, ref string aP4_FEHash )
      {
         
      }
   }
}
