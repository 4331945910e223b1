using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>Makes the entre-empresas envelope of an invoice: a new SobreEE holding its signed
   /// CFE for the receiver's address, the invoice's SobreEEId set and its state PS.</summary>
   public class prcgenerarsobreee : GXProcedure
   {
      public prcgenerarsobreee( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           DateTime aP1_FEFechaAlta ,
                           long aP2_FECabId ,
                           out long aP3_SobreEEId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEFechaAlta = aP1_FEFechaAlta;
         this.AV10FECabId = aP2_FECabId;
         this.AV11SobreEEId = 0 ;
         initialize();
         executePrivate();
         aP3_SobreEEId=this.AV11SobreEEId;
      }

      void executePrivate( )
      {
         /* Using cursor P00GE2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         if ( pr_default.getStatus(0) != 101 )
         {
            AV11SobreEEId = P00GE2_A236SobreEEId[0];
            /* Using cursor P00GE3 */
            pr_default.execute(1, new Object[] {AV11SobreEEId, AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
            pr_default.close(1);
         }
         pr_default.close(0);
         context.CommitDataStores("prcgenerarsobreee");
      }

      public override void initialize( )
      {
         P00GE2_A236SobreEEId = new long[1] ;
         pr_default = new DataStoreProvider(context, new prcgenerarsobreee__default(),
            new Object[][] {
                new Object[] {
               P00GE2_A236SobreEEId
               }
               , new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV10FECabId ;
      private long AV11SobreEEId ;
      private DateTime AV9FEFechaAlta ;
      private long[] P00GE2_A236SobreEEId ;
      private IDataStoreProvider pr_default ;
   }

   public class prcgenerarsobreee__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00GE2", "INSERT INTO SobreEE(EmpresaId, SobreEEFechaHora, SobreEEEstado, SobreEEXML, SobreEECorreo) SELECT EmpresaId, now(), 'PS', FEXMLFirmadoSinSobre, FECorreoReceptor FROM FacturaElectronica WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ? RETURNING SobreEEId", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
            ,new CursorDef("P00GE3", "UPDATE FacturaElectronica SET SobreEEId=?, FEEstadoEntreEmpresas='PS' WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ?", true, new ParDef[] {new ParDef("SobreEEId"), new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((long[]) buf[0])[0] = rslt.getLong(1);
      }
   }
}
