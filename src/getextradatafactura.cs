using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>The invoice's data an upgrade carries to the cloud application: its state, hash,
   /// envelope and the DGI's answers to that envelope.</summary>
   public class getextradatafactura : GXProcedure
   {
      public getextradatafactura( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out SdtWSUpgradeFacturaExtraData aP3_ExtraData )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEFechaAlta = aP1_FEFechaAlta;
         this.AV10FECabId = aP2_FECabId;
         this.AV11ExtraData = new SdtWSUpgradeFacturaExtraData(context) ;
         initialize();
         executePrivate();
         aP3_ExtraData=this.AV11ExtraData;
      }

      void executePrivate( )
      {
         /* Using cursor P00SY2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         if ( pr_default.getStatus(0) != 101 )
         {
            AV11ExtraData.gxTpr_Fecabestadofactura = P00SY2_A103FECabEstadoFactura[0];
            AV11ExtraData.gxTpr_Fehash = P00SY2_A231FEHash[0];
            if ( ! P00SY2_n157SobreId[0] )
            {
               AV12Sobre.Load(AV8EmpresaId, P00SY2_A157SobreId[0]);
               AV11ExtraData.gxTpr_Sobreid = P00SY2_A157SobreId[0];
               AV11ExtraData.gxTpr_Sobrerespuestaxml = AV12Sobre.gxTpr_Sobrerespuestaxml;
               AV11ExtraData.gxTpr_Sobrerespuestacfexml = AV12Sobre.gxTpr_Sobrerespuestacfexml;
            }
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         AV12Sobre = new SdtSobre(context);
         P00SY2_A103FECabEstadoFactura = new string[] {""} ;
         P00SY2_A231FEHash = new string[] {""} ;
         P00SY2_A157SobreId = new long[1] ;
         P00SY2_n157SobreId = new bool[] {false} ;
         pr_default = new DataStoreProvider(context, new getextradatafactura__default(),
            new Object[][] {
                new Object[] {
               P00SY2_A103FECabEstadoFactura, P00SY2_A231FEHash, P00SY2_A157SobreId, P00SY2_n157SobreId
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private SdtWSUpgradeFacturaExtraData AV11ExtraData ;
      private SdtSobre AV12Sobre ;
      private string[] P00SY2_A103FECabEstadoFactura ;
      private string[] P00SY2_A231FEHash ;
      private long[] P00SY2_A157SobreId ;
      private bool[] P00SY2_n157SobreId ;
      private IDataStoreProvider pr_default ;
   }

   public class getextradatafactura__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00SY2", "SELECT FECabEstadoFactura, FEHash, SobreId FROM FacturaElectronica WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ?", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getString(1);
         ((string[]) buf[1])[0] = rslt.getVarchar(2);
         ((long[]) buf[2])[0] = rslt.getLong(3);
         ((bool[]) buf[3])[0] = rslt.wasNull(3);
      }
   }
}
