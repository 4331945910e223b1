using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Xml.Linq;
using Xunit;

namespace FacturaElectronica.Tests
{
   /// <summary>The page's four exports to Excel: each button downloads an .xlsx of the filter.</summary>
   public class ExportTests
   {
      static readonly Dictionary<string, string> ClienteUno = new Dictionary<string, string> { { "vFERECDOCRECEP", "211111110013" } };

      public ExportTests( ) { Site.ResetDb(); }

      /// <summary>Raises the event and downloads the file it redirects to: its rows, each cell by column letter.</summary>
      static List<Dictionary<string, string>> Export( string evt, Dictionary<string, string> changes = null, string page = "wwfacturaelectronica.aspx?false" )
      {
         var s = new Site();
         s.Get(page);
         s.Post(evt, changes);
         Assert.Equal(HttpStatusCode.Found, s.Response.StatusCode);
         var url = new Uri(new Uri("http://127.0.0.1:" + Site.Port + "/"), s.Response.Headers.Location);
         var r = new HttpClient().GetAsync(url).Result;
         File.Delete(Path.Combine(Site.Root, "web", Path.GetFileName(url.LocalPath)));
         Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", r.Content.Headers.ContentType.MediaType);
         XNamespace x = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
         using ( var zip = new ZipArchive(new MemoryStream(r.Content.ReadAsByteArrayAsync().Result)) )
            return XDocument.Load(zip.GetEntry("xl/worksheets/sheet1.xml").Open()).Descendants(x + "row")
               .Select(row => row.Elements(x + "c").ToDictionary(c => ((string)c.Attribute("r")).TrimEnd("0123456789".ToCharArray()), c => c.Descendants().First(e => e.Name == x + "v" || e.Name == x + "t").Value)).ToList();
      }

      static string[] Col( List<Dictionary<string, string>> rows, string col )
      {
         return rows.Skip(1).Select(r => r.TryGetValue(col, out var v) ? v : "").ToArray();
      }

      [Fact]
      public void ExportWritesOneRowPerInvoiceWithItsTotals( )
      {
         var rows = Export("EXPORT", ClienteUno);
         Assert.Equal("RUC Emisor", rows[0]["A"]);
         Assert.Equal(new[] { "1006", "1005", "1011", "1002" }, Col(rows, "E"));
         Assert.Equal(new[] { "Nota Credito E-Factura", "E-Factura", "E-Factura", "E-Factura" }, Col(rows, "C"));
         Assert.Equal(new[] { "UYU", "USD", "UYU", "UYU" }, Col(rows, "I"));
         Assert.Equal(new[] { "1", "40", "1", "1" }, Col(rows, "J"));
         Assert.Equal(new[] { "-500", "1010", "800", "3100" }, Col(rows, "K"));
         Assert.Equal(new[] { "-110", "222.2", "176", "580" }, Col(rows, "L"));
         Assert.Equal(new[] { "-610", "1232.2", "976", "3680" }, Col(rows, "M"));
         Assert.Equal(DateTime.Today.AddDays(-4).ToOADate().ToString(), rows[2]["F"]);
      }

      [Fact]
      public void InformeDgiExportsTheInvoicesOfTheFilter( )
      {
         var rows = Export("BUTTON2", new Dictionary<string, string> { { "vFECABESTADOFACTURA", "AE" } });
         Assert.Equal(Export("EXPORT")[0], rows[0]);
         Assert.Equal(new[] { "1012", "1018", "1017", "1005", "1015" }, Col(rows, "E"));
         Assert.Equal(new[] { "660", "1514", "1098", "1232.2", "2502" }, Col(rows, "M"));
      }

      [Fact]
      public void IvaExportWritesTheVatFiguresOfEachInvoice( )
      {
         var rows = Export("BUTTON3", ClienteUno);
         Assert.Equal(new[] { "Neto Tasa Minima", "IVA Tasa Minima", "Neto Tasa Basica", "IVA Tasa Basica", "Exento", "Total" }, "IJKLMN".Select(c => rows[0][c.ToString()]));
         Assert.Equal(new[] { "1006", "1005", "1011", "1002" }, Col(rows, "E"));
         Assert.Equal(new[] { "0", "0", "-500", "-110", "0", "-610" }, "IJKLMN".Select(c => rows[1][c.ToString()]));
         Assert.Equal(new[] { "300", "30", "2500", "550", "300", "3680" }, "IJKLMN".Select(c => rows[4][c.ToString()]));
      }

      [Fact]
      public void DetailExportWritesOneRowPerLine( )
      {
         var rows = Export("BTNLISTARLINEASDETALLE", ClienteUno);
         Assert.Equal(new[] { "1006", "1005", "1005", "1011", "1002", "1002", "1002" }, Col(rows, "E"));
         Assert.Equal(new[] { "1", "1", "2", "1", "1", "2", "3" }, Col(rows, "K"));
         Assert.Equal(new[] { "", "ART-005", "", "", "7730000000011", "", "" }, Col(rows, "L"));
         Assert.Equal(new[] { "-610", "1098", "134.2", "976", "3050", "300", "330" }, Col(rows, "X"));
      }

      [Fact]
      public void AFilterThatMatchesNoneGivesTheHeaderRowOnly( )
      {
         foreach ( var evt in new[] { "EXPORT", "BUTTON2", "BUTTON3", "BTNLISTARLINEASDETALLE" } )
            Assert.Single(Export(evt, new Dictionary<string, string> { { "vFECABIDFILTRO", "999" } }));
      }

      [Fact]
      public void AFileThatCannotBeWrittenShowsTheErrorOnThePage( )
      {
         var web = Path.Combine(Site.Root, "web");
         var names = Enumerable.Range(0, 10000).Select(i => Path.Combine(web, "ExportWWFacturaElectronicaDetalle-" + i + ".xlsx")).ToList();
         try
         {
            names.ForEach(n => { File.Delete(n); Directory.CreateDirectory(n); });
            var s = new Site();
            s.Get("wwfacturaelectronica.aspx?false");
            s.Post("BTNLISTARLINEASDETALLE");
            Assert.Equal(HttpStatusCode.OK, s.Response.StatusCode);
            Assert.Contains(s.Messages(), m => m.StartsWith("No se pudo escribir el archivo Excel"));
         }
         finally
         {
            names.ForEach(n => Directory.Delete(n));
         }
      }

      [Fact]
      public void ReceivedInvoicesShowTheIssuer( )
      {
         var rows = Export("EXPORT", null, "wwfacturaelectronica.aspx?true");
         Assert.Equal(new[] { "210000000045", "210000000045", "210000000037", "210000000037" }, Col(rows, "A"));
         Assert.Equal(new[] { "Proveedor Cuatro S.R.L.", "Proveedor Cuatro S.R.L.", "Proveedor Tres S.A.", "Proveedor Tres S.A." }, Col(rows, "B"));
         Assert.Equal("-183", rows[2]["M"]);
      }

      [Fact]
      public void ExportsTakeThePageFilters( )
      {
         Assert.Equal(new[] { "1003" }, Col(Export("EXPORT", new Dictionary<string, string> { { "vTIPODOCUMENTO", "1" } }), "E"));
         var rows = Export("BTNLISTARLINEASDETALLE", new Dictionary<string, string> { { "vFERECRZNSOCRECEP", "Cliente" }, { "vFEFECHAALTAINI", DateTime.Today.AddDays(-5).ToString("dd/MM/yy") }, { "vFEFECHAALTAFIN", DateTime.Today.AddDays(-2).ToString("dd/MM/yy") } });
         Assert.Equal(new[] { "1006", "1005", "1005", "1011" }, Col(rows, "E"));
      }
   }
}
