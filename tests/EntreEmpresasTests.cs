using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace FacturaElectronica.Tests
{
   public class EntreEmpresasTests
   {
      static string MailDir = Path.Combine(Site.Root, "run", Site.Port.ToString(), "mail");
      const string Received = "SELECT string_agg(FECabId||':'||FERespuestaConfirmada||':'||FEEstadoEntreEmpresas||':'||(SELECT count(*) FROM FEMotivoRechazo m WHERE m.FECabId=f.FECabId), ',' ORDER BY FECabId) FROM FacturaElectronica f WHERE FEFacturaEsExterna=1";

      static string EE( long id ) { return (string)Site.Scalar("SELECT FEEstadoEntreEmpresas||'/'||COALESCE(SobreEEId::text,'') FROM FacturaElectronica WHERE FECabId=" + id); }

      static string Date( int daysAgo ) { return DateTime.Today.AddDays(-daysAgo).ToString("yyyyMMdd"); }

      static Site Open( string mode, Dictionary<string, string> filter = null, int offset = 0 )
      {
         var s = new Site(offset);
         s.Get("wwfacturaelectronica.aspx?" + mode);
         if ( filter != null ) s.Post("REFRESH", filter);
         return s;
      }

      static string Mail( string url, int offset = 0 )
      {
         var p = new Site(offset);
         p.Get(url);
         return HttpUtility.HtmlDecode(Regex.Match(p.Html, "<p id=\"MENSAJE\">(.*?)</p>").Groups[1].Value);
      }

      [Fact]
      public void GenerarSobres2GivesEachFsInvoiceOfTheFilterItsEnvelope( )
      {
         Site.ResetDb();
         Open("false").Post("BTNGENERARSOBRES2");
         Assert.Matches("^PS/10\\d\\d$", EE(14));
         Assert.Matches("^PS/10\\d\\d$", EE(15));
         Assert.Equal("<CFE Id=\"FE-1-0014\"/>|PS|empresa2@example.com", Site.Scalar("SELECT SobreEEXML||'|'||SobreEEEstado||'|'||SobreEECorreo FROM SobreEE s JOIN FacturaElectronica f USING(SobreEEId) WHERE FECabId=14"));
         Assert.Equal("PS/1", EE(16));
         Assert.Equal("NA/", EE(2));
         Assert.Equal(6L, Site.Scalar("SELECT count(*) FROM SobreEE"));
      }

      [Fact]
      public void GenerarSobres2KeepsToTheFilterAndTheRole( )
      {
         Site.ResetDb();
         Open("false", new Dictionary<string, string> { ["vFECABIDFILTRO"] = "15" }).Post("BTNGENERARSOBRES2");
         Assert.Equal("FS/", EE(14));
         Assert.StartsWith("PS/", EE(15));
         var s = Open("false", null, 1);
         s.Post("BTNGENERARSOBRES2");
         Assert.Contains("No tiene permisos para ejecutar esta acción", s.Messages());
         Assert.Equal("FS/", EE(14));
      }

      [Fact]
      public void MailIconMailsTheEnvelopeAndTheRowShowsPE( )
      {
         Site.ResetDb();
         foreach ( string f in Directory.GetFiles(MailDir, "*.eml") ) File.Delete(f);
         var s = Open("false", new Dictionary<string, string> { ["vFEESTADOENTREEMPRESAS"] = "FS" });
         s.Post("vENVIARCORREO_" + s.Row(14));
         string msg = Mail(HttpUtility.HtmlDecode(Regex.Match(s.Html, "<a id=\"POPUP\" href=\"([^\"]+)\"").Groups[1].Value));
         Assert.Matches("^Se generó el sobre entre empresas 10\\d\\d\\. Se envió el sobre entre empresas 10\\d\\d a empresa2@example.com\\.$", msg);
         string eml = File.ReadAllText(Assert.Single(Directory.GetFiles(MailDir, "*.eml")));
         Assert.Contains("To: empresa2@example.com", eml);
         Assert.Matches("filename=SobreEE_10\\d\\d\\.xml", eml);
         Assert.Contains(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("<CFE Id=\"FE-1-0014\"/>")), eml);
         Assert.Matches("^PE/10\\d\\d$", EE(14));
         s.Post("REFRESH", new Dictionary<string, string> { ["vFEESTADOENTREEMPRESAS"] = "", ["vFILAS"] = "40" });
         Assert.Equal("PE", s.Fields["FEESTADOENTREEMPRESAS_" + s.Row(14)]);
      }

      [Fact]
      public void MailOfAnEnvelopeMadeBeforeKeepsIt( )
      {
         Site.ResetDb();
         Assert.Equal("Se envió el sobre entre empresas 1 a empresa2@example.com.", Mail("generarcomprobanteee.aspx?1," + Date(4) + ",16"));
         Assert.Equal("PE/1", EE(16));
         Assert.Equal("PE", Site.Scalar("SELECT SobreEEEstado FROM SobreEE WHERE SobreEEId=1"));
      }

      [Theory]
      [InlineData(0, 1, 2, "El comprobante no tiene dirección de correo del receptor.")]
      [InlineData(0, 6, 18, "El receptor ya respondió a este comprobante.")]
      [InlineData(0, 2, 20, "No existe el comprobante.")]
      [InlineData(1, 1, 14, "No tiene permisos para ejecutar esta acción")]
      public void MailIsRefusedAndNothingChanges( int offset, int daysAgo, long id, string msg )
      {
         Site.ResetDb();
         string before = EE(id);
         Assert.Equal(msg, Mail("generarcomprobanteee.aspx?1," + Date(daysAgo) + "," + id, offset));
         Assert.Equal(before, EE(id));
      }

      [Fact]
      public void AcceptWithoutErrorAcceptsOnlyThoseWithoutError( )
      {
         Site.ResetDb();
         Open("true").Post("BTNACEPCOMPROBANTESSINERROR");
         Assert.Equal("20:true:AE:0,21:false:PE:2,22:true:AE:0,23:true:AE:0", Site.Scalar(Received));
      }

      [Fact]
      public void AcceptAllClearsTheReasonsAndAcceptsAll( )
      {
         Site.ResetDb();
         Open("true").Post("BTNACEPTATODOSLOSCOMPROBANTES");
         Assert.Equal("20:true:AE:0,21:true:AE:0,22:true:AE:0,23:true:AE:0", Site.Scalar(Received));
      }

      [Fact]
      public void AcceptingOnTheOwnListChangesNoOwnInvoice( )
      {
         Site.ResetDb();
         string own = "SELECT string_agg(FECabId||':'||FERespuestaConfirmada||':'||FEEstadoEntreEmpresas, ',' ORDER BY FECabId) FROM FacturaElectronica WHERE FEFacturaEsExterna=0";
         object before = Site.Scalar(own);
         Open("false").Post("BTNACEPCOMPROBANTESSINERROR");
         Assert.Equal(before, Site.Scalar(own));
      }

      [Fact]
      public void ViewOfAReceivedInvoiceAcceptsIt( )
      {
         Site.ResetDb();
         var s = Open("true");
         s.Post("vDISPLAY_" + s.Row(21));
         Assert.EndsWith("/aceptarcomprobantew.aspx?1," + Date(3) + ",21", s.Response.Headers.Location.OriginalString);
         s.Get("aceptarcomprobantew.aspx?1," + Date(3) + ",21");
         Assert.Contains("<td>Repuestos</td><td>2.000</td><td>uni</td><td>350.00</td><td>700.00</td>", s.Html);
         Assert.Contains("<td>Alimentos</td>", s.Html);
         s.Post("BTNACEPTAR");
         Assert.Equal(new List<string> { "Comprobante aceptado" }, s.Messages());
         Assert.DoesNotContain("BTNACEPTAR", s.Html);
         Assert.Equal("20:false:PE:0,21:true:AE:2,22:false:PE:0,23:true:PE:0", Site.Scalar(Received));
      }

      [Fact]
      public void ViewRefusesOwnInvoicesAndAcceptByRole2( )
      {
         Site.ResetDb();
         var s = new Site();
         s.Get("aceptarcomprobantew.aspx?1," + Date(3) + ",15");
         Assert.Contains("No existe el comprobante recibido.", s.Html);
         s = new Site(1);
         s.Get("aceptarcomprobantew.aspx?1," + Date(2) + ",20");
         Assert.DoesNotContain("BTNACEPTAR", s.Html);
         s.Post("BTNACEPTAR");
         Assert.Contains("No tiene permisos para ejecutar esta acción", s.Messages());
         Assert.Equal("20:false:PE:0", ((string)Site.Scalar(Received)).Substring(0, 13));
      }
   }
}
