using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>Compile-only shell: filled by the issue "Exports to Excel from the page".</summary>
   public class exportwwfacturaelectronicadetalle__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( ) { return new CursorDef[0]; }
      public override void getResults( int cursor, IFieldGetter rslt, Object[] buf ) { }
   }
}
