using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Exports to Excel from the page".</summary>
   public class exportwwfacturaiva : GXProcedure
   {
      public exportwwfacturaiva( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref long aP0_empresaID, ref string aP1_FECabEstadoFactura, ref string aP2_FEEmiRznSoc, ref string aP3_FEEstadoEntreEmpresas, ref string aP4_FEFacturaIDUnico, ref DateTime aP5_FEFechaAltafin, ref DateTime aP6_FEFechaAltaIni, ref DateTime aP7_FEFechaResumenIni, ref DateTime aP8_FEFechaResumenFin, ref int aP9_FEIDDocNro, ref string aP10_FEIDDocSerie, ref short aP11_FEIDDocTipoCFE, ref string aP12_FERECDOCRECEP, ref string aP13_FERecRznSocRecep, ref short aP14_SucursalCodDgiSuc, ref long aP15_FECabIdFiltro, ref string aP16_soloConError, ref short aP17_Ferespuestaconfirmada, ref bool aP18_ComprobantesExternos, out string aP19_Filename, out string aP20_ErrorMessage )
      {
         aP19_Filename = ""; aP20_ErrorMessage = "";
      }
   }
}
