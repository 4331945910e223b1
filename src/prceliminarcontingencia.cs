using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class prceliminarcontingencia : GXProcedure
   {
      public prceliminarcontingencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           long aP1_FECabId ,
                           DateTime aP2_FEFechaAlta )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FECabId = aP1_FECabId;
         this.AV10FEFechaAlta = aP2_FEFechaAlta;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Optimized DELETE. */
         /* Using cursor P00EC2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV10FEFechaAlta, AV9FECabId});
         pr_default.close(0);
         /* Using cursor P00EC3 */
         pr_default.execute(1, new Object[] {AV8EmpresaId, AV10FEFechaAlta, AV9FECabId});
         pr_default.close(1);
         /* Using cursor P00EC4 */
         pr_default.execute(2, new Object[] {AV8EmpresaId, AV10FEFechaAlta, AV9FECabId});
         pr_default.close(2);
         /* End optimized DELETE. */
         context.CommitDataStores("prceliminarcontingencia");
      }

      public override void initialize( )
      {
         pr_default = new DataStoreProvider(context, new prceliminarcontingencia__default(),
            new Object[][] {
                new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9FECabId ;
      private DateTime AV10FEFechaAlta ;
      private IDataStoreProvider pr_default ;
   }

   public class prceliminarcontingencia__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         ParDef[] prmP00EC2 = new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV10FEFechaAlta"), new ParDef("AV9FECabId")};
         return new CursorDef[] {
             new CursorDef("P00EC2", "DELETE FROM FacturaElectronicaDetalleCod WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ?", true, prmP00EC2)
            ,new CursorDef("P00EC3", "DELETE FROM FacturaElectronicaDetalle WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ?", true, prmP00EC2)
            ,new CursorDef("P00EC4", "DELETE FROM FacturaElectronica WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ?", true, prmP00EC2)
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
      }
   }
}
