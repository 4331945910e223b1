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
