using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class prcgenerartodossobres : GXProcedure
   {
      public prcgenerartodossobres( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Using cursor P00H12 */
         pr_default.execute(0, new Object[] {AV8EmpresaId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A2FEFechaAlta = P00H12_A2FEFechaAlta[0];
            A3FECabId = P00H12_A3FECabId[0];
            new prcgenerarsobre(context ).execute(  AV8EmpresaId,  A2FEFechaAlta,  A3FECabId, out  AV9SobreId) ;
            pr_default.readNext(0);
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         P00H12_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P00H12_A3FECabId = new long[1] ;
         pr_default = new DataStoreProvider(context, new prcgenerartodossobres__default(),
            new Object[][] {
                new Object[] {
               P00H12_A2FEFechaAlta, P00H12_A3FECabId
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long A3FECabId ;
      private long AV9SobreId ;
      private DateTime A2FEFechaAlta ;
      private IDataStoreProvider pr_default ;
      private DateTime[] P00H12_A2FEFechaAlta ;
      private long[] P00H12_A3FECabId ;
   }

   public class prcgenerartodossobres__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00H12", "SELECT FEFechaAlta, FECabId FROM FacturaElectronica WHERE EmpresaId = ? AND FECabEstadoFactura = 'FS' AND COALESCE(FEFacturaEsExterna, 0) = 0 ORDER BY EmpresaId, FEFechaAlta, FECabId", false, new ParDef[] {new ParDef("AV8EmpresaId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((DateTime[]) buf[0])[0] = rslt.getDate(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  return;
         }
      }
   }
}
