using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace FacturaElectronica.Tests
{
   /// <summary>Issue 7: the print link's PDF and the mail image (IMAGE2) with vTO.</summary>
   public class PdfMailTests
   {
      static readonly string MailDir = Path.Combine(Site.Root, "run", Site.Port.ToString(), "mail");
      static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

      static Site Page( string filas )
      {
         foreach ( string f in Directory.GetFiles(MailDir, "*.eml") ) File.Delete(f);
         var s = new Site();
         s.Get("wwfacturaelectronica.aspx?false");
         s.Post("", new Dictionary<string, string> { { "vFILAS", filas } });
         return s;
      }

      /// <summary>Each mail as the list of (FECabId, PDF text) of its attachments.</summary>
      static List<List<(long id, string pdf)>> Mails( )
      {
         return Directory.GetFiles(MailDir, "*.eml").Select(f =>
            Regex.Matches(File.ReadAllText(f), @"filename=fact-(\d+)\.pdf\r?\n\r?\n([A-Za-z0-9+/=\r\n]+)").Cast<Match>()
               .Select(m => (long.Parse(m.Groups[1].Value), Latin1.GetString(Convert.FromBase64String(Regex.Replace(m.Groups[2].Value, @"\s", ""))))).ToList()).ToList();
      }

      static string Link( Site s, long id )
      {
         Match m = Regex.Match(s.Html, "href=\"(arcomprobantecfe\\.aspx\\?1,\\d{8}," + id + ",[^\"]*)\"");
         Assert.True(m.Success, "no print link for " + id);
         return m.Groups[1].Value;
      }

      [Fact]
      public void PrintLinkOpensTheInvoicePdfWithItsFigures( )
      {
         var s = new Site();
         s.Get("wwfacturaelectronica.aspx?false");
         s.Post("", new Dictionary<string, string> { { "vFECABIDFILTRO", "5" } });
         Assert.Equal("application/pdf", s.Get(Link(s, 5)).Content.Headers.ContentType.MediaType);
         string pdf = s.Html;
         Assert.StartsWith("%PDF", pdf);
         foreach ( string t in new[] { "(Empresa Uno S.A.)", "(Tipo CFE: 111)", "Cliente Uno S.A.", "211111110013", "mero: 1005)", "Moneda: USD   Tipo de cambio: 40.000", "(Equipo informatico)", "(900.00)", "(110.00)", "(1010.00)", "(222.20)", "(1232.20)", "(Estado: AE)", "(Hash: HASH-FE-1-0005)" } )
            Assert.Contains(t, pdf);
      }

      /// <summary>Each page's texts with the height of their baseline above the page's bottom edge.</summary>
      static List<List<(string text, double y)>> Pages( string pdf )
      {
         var pages = new List<List<(string text, double y)>>();
         foreach ( Match st in Regex.Matches(pdf, @"stream\r?\n(.*?)endstream", RegexOptions.Singleline) )
         {
            if ( !st.Groups[1].Value.Contains("BT") ) continue;
            var page = new List<(string text, double y)>();
            double y = 0;
            foreach ( string l in st.Groups[1].Value.Split('\n') )
            {
               Match m = Regex.Match(l, @"^\S+ (\S+) Td$");
               if ( m.Success ) y += double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
               m = Regex.Match(l, @"^\((.*)\) Tj$");
               if ( m.Success ) page.Add((m.Groups[1].Value, y));
            }
            pages.Add(page);
         }
         return pages;
      }

      [Theory]
      [InlineData(40)]
      [InlineData(45)]
      [InlineData(60)]
      public void ALongInvoiceShowsEveryLineAndItsTotalsWithinAPage( int lines )
      {
         Site.Sql("DELETE FROM FacturaElectronicaDetalle WHERE FECabId = 5 AND DETNroLinDet > 2");
         Site.Sql("INSERT INTO FacturaElectronicaDetalle(EmpresaId,FEFechaAlta,FECabId,DETNroLinDet,DETIndFact,DETNomItem,DETCantidad,DETUniMed,DETPrecioUnitario,DETDescuentoMonto,DETRecargoMnt,DETMontoItem) SELECT EmpresaId, FEFechaAlta, FECabId, n, 3, 'Item ' || n, 1, 'N/A', 1, 0, 0, 1 FROM FacturaElectronica, generate_series(3, @p0) n WHERE FECabId = 5", lines);
         var s = new Site();
         s.Get("wwfacturaelectronica.aspx?false");
         s.Post("", new Dictionary<string, string> { { "vFECABIDFILTRO", "5" } });
         s.Get(Link(s, 5));
         Site.Sql("DELETE FROM FacturaElectronicaDetalle WHERE FECabId = 5 AND DETNroLinDet > 2");
         var pages = Pages(s.Html);
         Assert.All(pages.SelectMany(p => p), t => Assert.InRange(t.y, 20, 842));
         var texts = pages.SelectMany(p => p).Select(t => t.text).ToList();
         for ( int n = 3 ; n <= lines ; n++ ) Assert.Contains("Item " + n, texts);
         Assert.Single(pages, p => new[] { "No gravado", "Total a pagar", "Estado: AE", "Hash: HASH-FE-1-0005" }.All(t => p.Any(x => x.text == t)));
      }

      [Fact]
      public void SevenRowsGoAsTwoMailsOfFiveAndTwoPdfs( )
      {
         var s = Page("7");
         List<long> ids = s.Ids();
         Assert.Equal(7, ids.Count);
         s.Post("IMAGE2", new Dictionary<string, string> { { "vTO", "cliente@example.com" } });
         var mails = Mails();
         Assert.Equal(new[] { 2, 5 }, mails.Select(m => m.Count).OrderBy(c => c));
         Assert.Equal(ids.OrderBy(i => i), mails.SelectMany(m => m).Select(a => a.id).OrderBy(i => i));
         foreach ( var a in mails.SelectMany(m => m) )
            Assert.Contains("(Serie: A   N\u00famero: " + Site.Scalar("SELECT FEIDDocNro FROM FacturaElectronica WHERE FECabId = @p0", a.id) + ")", a.pdf);
      }

      [Fact]
      public void EmptyToSendsNothing( )
      {
         Page("7").Post("IMAGE2", new Dictionary<string, string> { { "vTO", "" } });
         Assert.Empty(Directory.GetFiles(MailDir, "*.eml"));
      }

      [Fact]
      public void AttachmentsGoToTheParameterFolderAndTheLogNamesThem( )
      {
         Site.ResetDb();
         string dir = "/tmp/facturas-h7-" + Guid.NewGuid().ToString("N") + "/";
         Site.Sql("UPDATE Parametros SET ParmValor = @p0 WHERE ParmCod = 'MAILCARPETAENVIOADJUNTOS'", dir);
         var s = Page("1");
         long id = s.Ids().Single();
         s.Post("IMAGE2", new Dictionary<string, string> { { "vTO", "cliente@example.com" } });
         Site.ResetDb();
         Assert.True(File.Exists(dir + "fact-" + id + ".pdf"));
         Directory.Delete(dir, true);
         Assert.Contains("WWFacturaElectronica: Nombre PDF: " + dir + "fact-" + id + ".pdf", File.ReadAllText(Path.Combine(Site.Root, "run", Site.Port.ToString(), "facturas.log")));
         Assert.Equal(id, Mails().Single().Single().id);
      }

      [Fact]
      public void AMailThatCannotBeWrittenLeavesNoFileAndThePageWorks( )
      {
         var s = Page("2");
         var r = s.Post("IMAGE2", new Dictionary<string, string> { { "vTO", "no es un correo" } });
         Assert.Equal(200, (int)r.StatusCode);
         Assert.Equal(2, s.Ids().Count);
         Assert.Empty(Directory.GetFiles(MailDir, "*.eml"));
      }

      [Fact]
      public void PrintGivesNoPdfForAnotherCompanyOrAMissingInvoiceOrWithoutRole( )
      {
         var s = new Site();
         s.Get("wwfacturaelectronica.aspx?false");
         string d = DateTime.Today.AddDays(-1).ToString("yyyyMMdd");
         s.Get("arcomprobantecfe.aspx?2," + d + ",24,x,");
         Assert.Contains("No existe el comprobante.", s.Html);
         s.Get("arcomprobantecfe.aspx?1," + d + ",99,x,");
         Assert.Contains("No existe el comprobante.", s.Html);
         var r = new Site(2).Get("arcomprobantecfe.aspx?1," + d + ",2,x,");
         Assert.Contains("notauthorized.aspx", r.Headers.Location.ToString());
      }
   }
}
