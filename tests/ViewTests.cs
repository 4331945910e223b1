using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace FacturaElectronica.Tests
{
   /// <summary>The downloads and views the grid's links open (issue 5).</summary>
   public class ViewTests
   {
      public ViewTests( ) { Site.ResetDb(); }

      /// <summary>Clicks the grid cell of the invoice and opens where it leads (redirect or pop-up).</summary>
      static Site Click( string ctl, long id )
      {
         var s = new Site();
         s.Get("wwfacturaelectronica.aspx?false");
         s.Post("", new Dictionary<string, string> { { "vFECABIDFILTRO", "" + id }, { "vTIPODOCUMENTO", id == 3 ? "1" : id == 8 ? "2" : "0" } });
         s.Post(ctl + "_" + s.Row(id));
         var loc = s.Response.Headers.Location;
         string path = loc == null ? HttpUtility.HtmlDecode(Regex.Match(s.Html, "id=\"POPUP\" href=\"([^\"]*)\"").Groups[1].Value) : loc.IsAbsoluteUri ? loc.PathAndQuery : loc.OriginalString;
         Assert.NotEqual("", path);
         s.Get(path.TrimStart('/'));
         return s;
      }

      static string File( Site s ) { var d = s.Response.Content.Headers.ContentDisposition; return d == null ? "" : d.FileName; }

      static string Day( int ago ) { return DateTime.Today.AddDays(-ago).ToString("yyyyMMdd"); }

      static void Download( string ctl, long id, string file, string sql )
      {
         var s = Click(ctl, id);
         Assert.Equal(file, File(s));
         Assert.Equal((string)Site.Scalar(sql), s.Html);
      }

      static void Nothing( string ctl, long id, string message )
      {
         var s = Click(ctl, id);
         Assert.Equal("", File(s));
         Assert.Contains(message, s.Html);
      }

      [Fact]
      public void DownloadCfeGivesTheRowsSignedXml( ) { Download("vDOWNLOAD", 2, "CFE_111_A1002.xml", "SELECT FEXMLFirmadoSinSobre FROM FacturaElectronica WHERE FECabId=2"); }

      [Fact]
      public void DownloadCfeOfUnsignedRowSaysSo( ) { Nothing("vDOWNLOAD", 1, "no tiene CFE firmado"); }

      [Fact]
      public void DownloadSobreGivesItsXml( ) { Download("vDOWNLOADSOBRE", 3, "Sobre_1.xml", "SELECT SobreXML FROM Sobre WHERE SobreId=1"); }

      [Fact]
      public void DownloadAckSobre( )
      {
         Download("vDOWNLOADACKSOBRE", 8, "ACKSobre_6.xml", "SELECT SobreRespuestaXML FROM Sobre WHERE SobreId=6");
         Nothing("vDOWNLOADACKSOBRE", 3, "no tiene respuesta de DGI");
      }

      [Fact]
      public void DownloadAckCfeSobre( )
      {
         Download("vDOWNLOADACKCFE", 7, "ACKCFE_5.xml", "SELECT SobreRespuestaCFEXML FROM Sobre WHERE SobreId=5");
         Nothing("vDOWNLOADACKCFE", 4, "no tiene respuesta de DGI para sus CFE");
      }

      [Fact]
      public void DownloadSobreEE( ) { Download("vDOWNLOADSOBREEE", 16, "SobreEE_1.xml", "SELECT SobreEEXML FROM SobreEE WHERE SobreEEId=1"); }

      [Fact]
      public void DownloadAckSobreEE( )
      {
         Download("vDOWNLOADSOBREEEACKSOBRE", 18, "ACKSobreEE_3.xml", "SELECT SobreEERespuestaXML FROM SobreEE WHERE SobreEEId=3");
         Nothing("vDOWNLOADSOBREEEACKSOBRE", 17, "no tiene respuesta guardada");
      }

      [Fact]
      public void DownloadAckCfeSobreEE( )
      {
         Download("vDOWNLOADSOBREEEACKCFE", 19, "ACKCFEEE_4.xml", "SELECT SobreEERespuestaCFEXML FROM SobreEE WHERE SobreEEId=4");
         Nothing("vDOWNLOADSOBREEEACKCFE", 16, "no tiene respuesta para sus CFE");
      }

      [Fact]
      public void WwSobreShowsTheEnvelopeAndItsInvoices( )
      {
         var s = Click("SOBREID", 8);
         Assert.Contains("<h1>Sobre 6</h1>", s.Html);
         Assert.Contains("id=\"SOBREESTADO\">BS<", s.Html);
         Assert.Contains("S03 formato invalido", s.Html);
         Assert.Equal(new[] { "8" }, Ids(s));
      }

      [Fact]
      public void WwSobreEEShowsTheEnvelopeAndItsInvoices( )
      {
         var s = Click("SOBREEEID", 17);
         Assert.Contains("<h1>Sobre entre empresas 2</h1>", s.Html);
         Assert.Contains("id=\"SOBREEEESTADO\">PE<", s.Html);
         Assert.Equal(new[] { "17" }, Ids(s));
      }

      static string[] Ids( Site s )
      {
         var l = new List<string>();
         foreach ( Match m in Regex.Matches(s.Html.Substring(s.Html.IndexOf("id=\"GRID\"")), "<tr><td>(\\d+)</td>") ) l.Add(m.Groups[1].Value);
         return l.ToArray();
      }

      [Fact]
      public void DisplayShowsInvoiceLinesTotalsStateAndError( )
      {
         var s = Click("vDISPLAY", 10);
         Assert.Contains("<h1>Comprobante 101 A 1010</h1>", s.Html);
         Assert.Contains("id=\"ESTADO\">ER<", s.Html);
         Assert.Contains("documento del receptor invalido", s.Html);
         Assert.Contains("<td>Producto</td><td>3.000</td>", s.Html);
         Assert.Contains("id=\"TOTAL\">" + ((decimal)Site.Scalar("SELECT FETOTMntTotal FROM FacturaElectronica WHERE FECabId=10")).ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + "<", s.Html);
      }

      [Fact]
      public void ConsultarShowsStateAtDgi( )
      {
         var s = Click("vCONSULTARENVIO", 4);
         Assert.Contains("id=\"SOBREID\">2<", s.Html);
         Assert.Contains("id=\"TOKEN\">TOKEN-SAMPLE-1<", s.Html);
         Assert.Contains("&lt;ACKSobre&gt;&lt;Estado&gt;AS", s.Html);
         Assert.Contains("id=\"SOBREID\">Sin sobre<", Click("vCONSULTARENVIO", 2).Html);
      }

      [Fact]
      public void RowsOfAnotherCompanyOrKeyAreNotShown( )
      {
         var s = new Site();
         foreach ( string url in new[] { "adownloadcfe.aspx?2," + Day(2) + ",25", "adownloadcfe.aspx?1," + Day(2) + ",25", "adownloadcfe.aspx?1," + Day(2) + ",2",
            "adownloadsobre.aspx?2,13", "adownloadsobre.aspx?1,13", "adownloadacksobreee.aspx?2,3", "wwsobre.aspx?13", "wwsobreee.aspx?99",
            "consultarcomprobante.aspx?2," + Day(3) + ",26", "consultacomprobantesession.aspx?1," + Day(1) + ",24," } )
         {
            s.Get(url);
            Assert.Equal("", File(s));
            Assert.Contains("No existe", s.Html);
         }
      }

      [Fact]
      public void DisplayNeedsTheRowsHash( )
      {
         var s = new Site();
         s.Get("consultacomprobantesession.aspx?1," + Day(1) + ",2,HASH-FE-1-0002");
         Assert.Contains("Comprobante 111 A 1002", s.Html);
         s.Get("consultacomprobantesession.aspx?1," + Day(1) + ",2,HASH-FE-1-0014");
         Assert.Contains("No existe el comprobante", s.Html);
      }

      [Fact]
      public void UserWithoutRoleIsSentToNotAuthorized( )
      {
         var s = new Site(2);
         s.Get("adownloadcfe.aspx?1," + Day(1) + ",2");
         Assert.Contains("notauthorized.aspx", s.Response.Headers.Location.ToString());
         s.Get("wwsobre.aspx?1");
         Assert.Contains("notauthorized.aspx", s.Response.Headers.Location.ToString());
      }
   }
}
