using System.Collections.Generic;
using System.IO;
using System.Threading;
using Xunit;

namespace FacturaElectronica.Tests
{
   public class SignTests
   {
      static Site Open( long id, int offset = 0, string tipoDocumento = "0" )
      {
         var s = new Site(offset);
         s.Get("wwfacturaelectronica.aspx?false");
         s.Post("REFRESH", new Dictionary<string, string> { ["vFECABIDFILTRO"] = id.ToString(), ["vTIPODOCUMENTO"] = tipoDocumento });
         Assert.Equal("0001", s.Row(id));
         return s;
      }

      static object Col( string col, long id ) { return Site.Scalar("SELECT " + col + " FROM FacturaElectronica WHERE FECabId = @p0", id); }

      static Site SignAndSend( long id )
      {
         var s = Open(id);
         s.Post("vGENERARCFE_0001");
         s.Post("vGENERARSOBRE_0001");
         s.Post("vGENERARSOBRE_0001");
         Assert.Equal("CT", Col("FECabEstadoFactura", id));
         return s;
      }

      [Fact]
      public void SignIconSignsPendingInvoiceAndRowChanges( )
      {
         Site.ResetDb();
         var s = Open(1);
         Assert.Contains("title=\"Comprobante pendiente de Firma\"", s.Html);
         s.Post("vGENERARCFE_0001");
         Assert.Equal("FS", Col("FECabEstadoFactura", 1));
         Assert.Contains("<Signature", (string)Col("FEXMLFirmadoSinSobre", 1));
         Assert.Equal(44, ((string)Col("FEHash", 1)).Length);
         Assert.Equal(40, ((string)Col("FECertificadoThumbPrint", 1)).Length);
         Assert.Contains("title=\"Genera el sobre conteniendo el comprobante\"", s.Html);
         Assert.Contains("INVOCANDO FIRMADOR", File.ReadAllText(Path.Combine(Site.Root, "run", Site.Port.ToString(), "facturas.log")));
      }

      [Fact]
      public void EnvelopeIconEnvelopesSendsAndConsults( )
      {
         Site.ResetDb();
         var s = Open(1);
         s.Post("vGENERARCFE_0001");
         s.Post("vGENERARSOBRE_0001");
         Assert.Equal("PS", Col("FECabEstadoFactura", 1));
         var sobre = (long)Col("SobreId", 1);
         s.Post("vGENERARSOBRE_0001");
         Assert.Equal("CT", Col("FECabEstadoFactura", 1));
         Assert.NotNull(Site.Scalar("SELECT SobreToken FROM Sobre WHERE SobreId = @p0", sobre));
         Thread.Sleep(3500);
         s.Post("vGENERARSOBRE_0001");
         Assert.Equal("AE", Col("FECabEstadoFactura", 1));
         Assert.Contains("title=\"Sobre Aceptado por la DGI\"", s.Html);
      }

      [Fact]
      public void InvoiceWhoseLinesDoNotAddUpIsRejected( )
      {
         Site.ResetDb();
         var s = SignAndSend(9);
         Thread.Sleep(3500);
         s.Post("vGENERARSOBRE_0001");
         Assert.Equal("BE", Col("FECabEstadoFactura", 9));
         Assert.Contains("no suman el total", (string)Col("FEError", 9));
      }

      [Fact]
      public void ConsultBeforeTheConsultTimeSaysSo( )
      {
         Site.ResetDb();
         var s = SignAndSend(1);
         s.Post("vGENERARSOBRE_0001");
         Assert.Contains(s.Messages(), m => m.StartsWith("Consulta anterior a la fecha/hora"));
         Assert.Equal("CT", Col("FECabEstadoFactura", 1));
      }

      [Fact]
      public void FirmarSignsAllPendingInvoicesOfTheCompany( )
      {
         Site.ResetDb();
         var s = new Site();
         s.Get("wwfacturaelectronica.aspx?false");
         s.Post("BTNFIRMARCOMPROBANTE");
         foreach ( long id in new long[] { 1, 9, 11 } ) Assert.Equal("FS", Col("FECabEstadoFactura", id));
         Assert.Equal("PF", Col("FECabEstadoFactura", 24));
      }

      [Fact]
      public void GenerarSobresEnvelopesAllSignedInvoicesOfTheCompany( )
      {
         Site.ResetDb();
         var s = new Site();
         s.Get("wwfacturaelectronica.aspx?false");
         s.Post("BTNGENERARSOBRES");
         Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM FacturaElectronica WHERE EmpresaId = 1 AND FECabEstadoFactura = 'FS' AND FEFacturaEsExterna = 0"));
         foreach ( long id in new long[] { 2, 14, 16 } ) Assert.True((long)Col("SobreId", id) >= 1000);
         Assert.Equal("FS", Col("FECabEstadoFactura", 25));
      }

      [Fact]
      public void WithoutCertificateTheInvoiceBecomesErrorAndSignsAfterTheFix( )
      {
         Site.ResetDb();
         string pfx = Path.Combine(Site.Root, "run", Site.Port.ToString(), "cert.pfx");
         var s = Open(1);
         File.Move(pfx, pfx + ".bak");
         try { s.Post("vGENERARCFE_0001"); }
         finally { File.Move(pfx + ".bak", pfx); }
         Assert.Equal("ER", Col("FECabEstadoFactura", 1));
         Assert.Contains("no se encuentra el certificado", (string)Col("FEError", 1));
         s.Post("vGENERARCFE_0001");
         Assert.Equal("FS", Col("FECabEstadoFactura", 1));
         Assert.Equal(System.DBNull.Value, Col("FEError", 1));
      }

      [Fact]
      public void OtherRoleGetsTheMessageAndNothingChanges( )
      {
         Site.ResetDb();
         var s = Open(1, 1);
         s.Post("vGENERARCFE_0001");
         Assert.Contains("No tiene permisos para ejecutar esta acción", s.Messages());
         Assert.Equal("PF", Col("FECabEstadoFactura", 1));
         s = Open(2, 1);
         s.Post("vGENERARSOBRE_0001");
         Assert.Equal("FS", Col("FECabEstadoFactura", 2));
      }

      [Fact]
      public void InvoicePastSigningIsLeftAsItIs( )
      {
         Site.ResetDb();
         Open(2).Post("vGENERARCFE_0001");
         Assert.Equal("FS", Col("FECabEstadoFactura", 2));
         Assert.Equal("<CFE Id=\"FE-1-0002\"/>", Col("FEXMLFirmadoSinSobre", 2));
      }

      [Fact]
      public void SobreOfAnotherIssuerIsRejected( )
      {
         Site.ResetDb();
         Site.Sql("UPDATE FacturaElectronica SET FEEMIRUCEmisor = 210000000029 WHERE FECabId = 1");
         var s = Open(1);
         s.Post("vGENERARCFE_0001");
         s.Post("vGENERARSOBRE_0001");
         s.Post("vGENERARSOBRE_0001");
         Assert.Equal("BS", Col("FECabEstadoFactura", 1));
         Assert.Contains("no es la empresa que envia el sobre", (string)Col("FEError", 1));
      }

      [Fact]
      public void MalformedSobreIsRejected( )
      {
         Site.ResetDb();
         Site.Sql("UPDATE Sobre SET SobreXML = '<EnvioCFE><Caratula>' WHERE SobreId = 1");
         Open(3, 0, "1").Post("vGENERARSOBRE_0001");
         Assert.Equal("BS", Col("FECabEstadoFactura", 3));
         Assert.Contains("Sobre mal formado", (string)Site.Scalar("SELECT SobreError FROM Sobre WHERE SobreId = 1"));
      }

      [Fact]
      public void CfeWhoseSignatureDoesNotVerifyIsRejected( )
      {
         Site.ResetDb();
         var s = Open(11);
         s.Post("vGENERARCFE_0001");
         Site.Sql("UPDATE FacturaElectronica SET FEXMLFirmadoSinSobre = replace(FEXMLFirmadoSinSobre, 'Cliente Uno', 'Cliente Otro') WHERE FECabId = 11");
         s.Post("vGENERARSOBRE_0001");
         s.Post("vGENERARSOBRE_0001");
         Thread.Sleep(3500);
         s.Post("vGENERARSOBRE_0001");
         Assert.Equal("BE", Col("FECabEstadoFactura", 11));
         Assert.Contains("Firma electronica no valida", (string)Col("FEError", 11));
      }
   }
}
