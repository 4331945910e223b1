using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>Deletes the rejection reasons recorded for a received invoice.</summary>
   public class prcborrarmotivos : GXProcedure
   {
      public prcborrarmotivos( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref long aP0_EmpresaId ,
                           ref DateTime aP1_FEFechaAlta ,
                           ref long aP2_FECabId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEFechaAlta = aP1_FEFechaAlta;
         this.AV10FECabId = aP2_FECabId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Optimized DELETE. */
         /* Using cursor P00BM2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         pr_default.close(0);
         /* End optimized DELETE. */
         context.CommitDataStores("prcborrarmotivos");
      }

      public override void initialize( )
      {
         pr_default = new DataStoreProvider(context, new prcborrarmotivos__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV10FECabId ;
      private DateTime AV9FEFechaAlta ;
      private IDataStoreProvider pr_default ;
   }

   public class prcborrarmotivos__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00BM2", "DELETE FROM FEMotivoRechazo WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ?", true, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
      }
   }
}
