using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>An envelope (Sobre) of the company: Load reads it by its key, an envelope not
   /// found leaves it empty.</summary>
   public class SdtSobre : GxUserType
   {
      public SdtSobre( IGxContext context ) : base(context) { }
      public string gxTpr_Sobrerespuestaxml { get; set; } = "";
      public string gxTpr_Sobrerespuestacfexml { get; set; } = "";

      public void Load( long AV1EmpresaId, long AV2SobreId )
      {
         BC00S2_A193SobreRespuestaXML = new string[] {""} ;
         BC00S2_A195SobreRespuestaCFEXML = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new sdtsobre__default(),
            new Object[][] {
                new Object[] {
               BC00S2_A193SobreRespuestaXML, BC00S2_A195SobreRespuestaCFEXML
               }
            }
         );
         /* Using cursor BC00S2 */
         pr_default.execute(0, new Object[] {AV1EmpresaId, AV2SobreId});
         gxTpr_Sobrerespuestaxml = BC00S2_A193SobreRespuestaXML[0];
         gxTpr_Sobrerespuestacfexml = BC00S2_A195SobreRespuestaCFEXML[0];
         pr_default.close(0);
      }

      private string[] BC00S2_A193SobreRespuestaXML ;
      private string[] BC00S2_A195SobreRespuestaCFEXML ;
      private IDataStoreProvider pr_default ;
   }

   public class sdtsobre__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("BC00S2", "SELECT SobreRespuestaXML, SobreRespuestaCFEXML FROM Sobre WHERE EmpresaId = ? and SobreId = ?", false, new ParDef[] {new ParDef("AV1EmpresaId"), new ParDef("AV2SobreId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
         ((string[]) buf[1])[0] = rslt.getVarchar(2);
      }
   }
}
