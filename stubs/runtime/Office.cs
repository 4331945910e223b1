// Compile-only shell of the runtime's Excel document: filled by the issue "Exports to Excel from the page".
using System;
using GeneXus.Application;
namespace GeneXus.Office
{
   public class ExcelCells
   {
      public int Bold;
      public string Text;
      public double Number;
      public DateTime Date;
   }

   public class ExcelDocumentI
   {
      public short ErrCode;
      public string ErrDescription = "";
      public short Open( string fileName ) { return 0; }
      public short Clear( ) { return 0; }
      public ExcelCells get_Cells( int row, int col, int height, int width ) { return new ExcelCells(); }
      public void SetDateFormat( IGxContext context, int a, int b, int c, int d, string e, string f, string g ) { }
      public short Save( ) { return 0; }
      public short Close( ) { return 0; }
   }
}
