using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcgenerarsobre : GXProcedure
   {
      public prcgenerarsobre( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           DateTime aP1_FEFechaAlta ,
                           long aP2_FECabId ,
                           out long aP3_SobreId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEFechaAlta = aP1_FEFechaAlta;
         this.AV10FECabId = aP2_FECabId;
         this.AV11SobreId = 0 ;
         initialize();
         executePrivate();
         aP3_SobreId=this.AV11SobreId;
      }

      void executePrivate( )
      {
         AV12FacturaElectronica.Load(AV8EmpresaId, AV9FEFechaAlta, AV10FECabId);
         if ( StringUtil.StrCmp(AV12FacturaElectronica.gxTpr_Fecabestadofactura, "FS") != 0 )
         {
            return;
         }
         /* Using cursor P00F12 */
         pr_default.execute(0, new Object[] {});
         AV11SobreId = P00F12_A157SobreId[0];
         pr_default.close(0);
         AV13SobreFechaHora = DateTimeUtil.Now( context);
         AV14SobreXML = "<EnvioCFE version=\"1.0\"><Caratula><RUCEmisor>" + StringUtil.LTrimStr( (decimal)(AV12FacturaElectronica.gxTpr_Feemirucemisor), 12, 0) + "</RUCEmisor><Idemisor>" + StringUtil.LTrimStr( (decimal)(AV11SobreId), 10, 0) + "</Idemisor><CantCFE>1</CantCFE><Fecha>" + AV13SobreFechaHora.ToString("yyyy-MM-ddTHH:mm:ss") + "</Fecha></Caratula>" + AV12FacturaElectronica.gxTpr_Fexmlfirmadosinsobre + "</EnvioCFE>";
         /* Using cursor P00F13 */
         pr_default.execute(1, new Object[] {AV11SobreId, AV8EmpresaId, AV13SobreFechaHora, AV14SobreXML});
         /* Using cursor P00F14 */
         pr_default.execute(2, new Object[] {AV11SobreId, AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
      }

      public override void initialize( )
      {
         AV12FacturaElectronica = new facturaelectronica_bc(context);
         P00F12_A157SobreId = new long[1] ;
         pr_default = new DataStoreProvider(context, new prcgenerarsobre__default(),
            new Object[][] {
                new Object[] {
               P00F12_A157SobreId
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV10FECabId ;
      private long AV11SobreId ;
      private string AV14SobreXML ;
      private DateTime AV9FEFechaAlta ;
      private DateTime AV13SobreFechaHora ;
      private facturaelectronica_bc AV12FacturaElectronica ;
      private IDataStoreProvider pr_default ;
      private long[] P00F12_A157SobreId ;
   }

   public class prcgenerarsobre__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00F12", "SELECT nextval('sobre_seq')", false, new ParDef[] {})
            ,new CursorDef("P00F13", "INSERT INTO Sobre(SobreId, EmpresaId, SobreFechaHora, SobreEstado, SobreXML) VALUES(?, ?, ?, 'PS', ?)", true, new ParDef[] {new ParDef("AV11SobreId"), new ParDef("AV8EmpresaId"), new ParDef("AV13SobreFechaHora"), new ParDef("AV14SobreXML")})
            ,new CursorDef("P00F14", "UPDATE FacturaElectronica SET SobreId = ?, FECabEstadoFactura = 'PS' WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?", true, new ParDef[] {new ParDef("AV11SobreId"), new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
         }
      }
   }
}
