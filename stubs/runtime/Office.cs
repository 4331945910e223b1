// Stand-in for the runtime's Excel document: cells kept in memory, written as .xlsx by DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using GeneXus.Application;
namespace GeneXus.Office
{
   public class ExcelCells
   {
      ExcelDocumentI doc;
      int key;
      internal ExcelCells( ExcelDocumentI doc, int row, int col ) { this.doc = doc; key = row * 1000 + col; }
      object[] Cell { get { object[] c; if ( !doc.cells.TryGetValue(key, out c) ) doc.cells[key] = c = new object[2]; return c; } }
      public int Bold { set { Cell[1] = value != 0; } }
      public string Text { set { Cell[0] = value ?? ""; } }
      public double Number { set { Cell[0] = value; } }
      public DateTime Date { set { Cell[0] = value; } }
   }

   /// <summary>A relative file name lies in the web root (the current directory when not hosted).
   /// A file that cannot be written sets ErrCode and ErrDescription.</summary>
   public class ExcelDocumentI
   {
      public short ErrCode;
      public string ErrDescription = "";
      internal SortedDictionary<int, object[]> cells = new SortedDictionary<int, object[]>();
      FileStream stream;
      string dateFormat = "dd/mm/yy";
      short Fail( Exception e ) { ErrCode = 1; ErrDescription = "No se pudo escribir el archivo Excel: " + e.Message; return ErrCode; }
      public short Open( string fileName )
      {
         try { stream = new FileStream(Path.Combine(System.Web.HttpRuntime.AppDomainAppPath ?? Directory.GetCurrentDirectory(), fileName), FileMode.Create, FileAccess.ReadWrite); }
         catch ( Exception e ) { return Fail(e); }
         return 0;
      }
      public short Clear( ) { cells.Clear(); return 0; }
      public ExcelCells get_Cells( int row, int col, int height, int width ) { return new ExcelCells(this, row, col); }
      public void SetDateFormat( IGxContext context, int dateDigits, int timeDigits, int ampm, int fmt, string dsep, string tsep, string sep )
      {
         dateFormat = "dd" + dsep + "mm" + dsep + (dateDigits > 8 ? "yyyy" : "yy");
      }
      public short Save( )
      {
         try
         {
            using ( SpreadsheetDocument doc = SpreadsheetDocument.Create(stream, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook) )
            {
               WorkbookPart wb = doc.AddWorkbookPart();
               wb.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet(
                  new NumberingFormats(new NumberingFormat { NumberFormatId = 164, FormatCode = dateFormat }),
                  new Fonts(new Font(), new Font(new Bold())),
                  new Fills(new Fill(new PatternFill { PatternType = PatternValues.None }), new Fill(new PatternFill { PatternType = PatternValues.Gray125 })),
                  new Borders(new Border()),
                  new CellFormats(new CellFormat(), new CellFormat { FontId = 1, ApplyFont = true }, new CellFormat { NumberFormatId = 164, ApplyNumberFormat = true }, new CellFormat { FontId = 1, NumberFormatId = 164, ApplyFont = true, ApplyNumberFormat = true }));
               SheetData data = new SheetData();
               Row row = null;
               foreach ( KeyValuePair<int, object[]> kv in cells )
               {
                  uint r = (uint)(kv.Key / 1000);
                  if ( row == null || row.RowIndex != r ) data.Append(row = new Row { RowIndex = r });
                  string name = "";
                  for ( int col = kv.Key % 1000 ; col > 0 ; col = (col - 1) / 26 ) name = (char)('A' + (col - 1) % 26) + name;
                  object v = kv.Value[0] ?? "";
                  Cell cell = new Cell { CellReference = name + r, StyleIndex = (uint)((kv.Value[1] is true ? 1 : 0) + (v is DateTime ? 2 : 0)) };
                  if ( v is string ) { cell.DataType = CellValues.InlineString; cell.InlineString = new InlineString(new Text((string)v)); }
                  else cell.CellValue = new CellValue((v is DateTime ? ((DateTime)v).ToOADate() : (double)v).ToString("R", CultureInfo.InvariantCulture));
                  row.Append(cell);
               }
               WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
               ws.Worksheet = new Worksheet(data);
               wb.Workbook = new Workbook(new Sheets(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "Hoja1" }));
            }
         }
         catch ( Exception e ) { return Fail(e); }
         return 0;
      }
      public short Close( )
      {
         if ( stream != null ) stream.Dispose();
         stream = null;
         return 0;
      }
   }
}
