using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class prccambiafacturaenuso : GXProcedure
   {
      public prccambiafacturaenuso( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           DateTime aP1_FEFechaAlta ,
                           long aP2_FECabId ,
                           bool aP3_FEFacturaEnUso )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEFechaAlta = aP1_FEFechaAlta;
         this.AV10FECabId = aP2_FECabId;
         this.AV11FEFacturaEnUso = aP3_FEFacturaEnUso;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Optimized UPDATE. */
         A513FEFacturaEnUso = AV11FEFacturaEnUso;
         n513FEFacturaEnUso = false;
         /* Using cursor P00CU2 */
         pr_default.execute(0, new Object[] {n513FEFacturaEnUso, A513FEFacturaEnUso, AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         pr_default.close(0);
         /* End optimized UPDATE. */
         context.CommitDataStores("prccambiafacturaenuso");
      }

      public override void initialize( )
      {
         pr_default = new DataStoreProvider(context, new prccambiafacturaenuso__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV10FECabId ;
      private DateTime AV9FEFechaAlta ;
      private bool AV11FEFacturaEnUso ;
      private bool A513FEFacturaEnUso ;
      private bool n513FEFacturaEnUso ;
      private IDataStoreProvider pr_default ;
   }

   public class prccambiafacturaenuso__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00CU2", "UPDATE FacturaElectronica SET FEFacturaEnUso=? WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ?", true, new ParDef[] {new ParDef("FEFacturaEnUso", true), new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
      }
   }
}
