using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>The value of a parameter of the table Parametros ("" when it is missing).</summary>
   public class prcgetparm : GXProcedure
   {
      public prcgetparm( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_ParmCod ,
                           out string aP1_ParmValor )
      {
         this.AV8ParmCod = aP0_ParmCod;
         this.AV9ParmValor = "" ;
         initialize();
         executePrivate();
         aP1_ParmValor=this.AV9ParmValor;
      }

      void executePrivate( )
      {
         /* Using cursor P00GP2 */
         pr_default.execute(0, new Object[] {AV8ParmCod});
         if ( pr_default.getStatus(0) != 101 )
         {
            AV9ParmValor = P00GP2_A601ParmValor[0];
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         P00GP2_A601ParmValor = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new prcgetparm__default(),
            new Object[][] {
                new Object[] {
               P00GP2_A601ParmValor
               }
            }
         );
      }

      private string AV8ParmCod ;
      private string AV9ParmValor ;
      private string[] P00GP2_A601ParmValor ;
      private IDataStoreProvider pr_default ;
   }

   public class prcgetparm__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00GP2", "SELECT ParmValor FROM Parametros WHERE ParmCod = ?", false, new ParDef[] {new ParDef("AV8ParmCod")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
      }
   }
}
