using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace FacturaElectronica.Tests
{
   /// <summary>The page as the host serves it: opening, filters, pager, web session, roles.</summary>
   public class PageTests : IClassFixture<PageTests.SampleData>
   {
      public class SampleData { public SampleData( ) { Site.ResetDb(); } }

      const string Own = "wwfacturaelectronica.aspx?false", Received = "wwfacturaelectronica.aspx?true";

      static string V( string v )
      {
         return v.StartsWith("today-") ? DateTime.Today.AddDays(-int.Parse(v.Substring(6))).ToString("dd/MM/yy") : v;
      }

      static Site Open( string url, int offset = 0, params string[] changes )
      {
         var s = new Site(offset);
         s.Get(url);
         var f = new Dictionary<string, string> { { "vFILAS", "0" } };
         for ( int i = 0 ; i < changes.Length ; i += 2 ) f[changes[i]] = V(changes[i + 1]);
         s.Post("REFRESH", f);
         return s;
      }

      static string Sorted( Site s ) { return string.Join(",", s.Ids().OrderBy(i => i)); }

      static string Cell( Site s, string control, long id )
      {
         return Regex.Match(s.Html, "name=\"" + control + "_" + s.Row(id) + "\" value=\"([^\"]*)\"").Groups[1].Value;
      }

      [Fact]
      public void OwnModeListsTheCompanysInvoicesOfTheLast15Days( )
      {
         var s = new Site();
         s.Get(Own);
         Assert.Contains("<title>Comprobante Fiscales</title>", s.Html);
         Assert.Equal(V("today-15"), s.Fields["vFEFECHAALTAINI"]);
         Assert.Equal(V("today-0"), s.Fields["vFEFECHAALTAFIN"]);
         Assert.Contains("vFECABESTADOFACTURA", s.Fields.Keys);
         Assert.Equal(10, s.Ids().Count);
         s.Post("REFRESH", new Dictionary<string, string> { { "vFILAS", "0" } });
         Assert.Equal("1,2,4,5,6,7,9,10,11,12,14,15,16,17,18,19", Sorted(s));
         Assert.Matches("<select name=\"vSUCURSALCODDGISUC\"[^>]*><option value=\"0\" selected>Todas</option><option value=\"1\">Casa Central</option><option value=\"2\">Sucursal Norte</option></select>", s.Html);
      }

      [Fact]
      public void ReceivedModeShowsTheCFERecStateOrNR( )
      {
         var s = Open(Received);
         Assert.Contains("<title>Comprobante Fiscales</title>", s.Html);
         Assert.Contains("Respuesta confirmada", s.Html);
         Assert.Equal("20,21,22,23", Sorted(s));
         Assert.Equal("AE", Cell(s, "vCFERECESTADO", 20));
         Assert.Equal("NR", Cell(s, "vCFERECESTADO", 21));
         Assert.Contains("<th>Estado CFERec</th>", s.Html);
      }

      [Theory]
      [InlineData(1, "0", "Comprobante pendiente de Firma", "Opción no habilitada, debe generar el comprobante")]
      [InlineData(2, "0", "Comprobante Correcto pendiente de envio a DGI", "Genera el sobre conteniendo el comprobante")]
      [InlineData(3, "1", "Comprobante Correcto pendiente de envio a DGI", "Sobre pendiente de envio a DGI, envia el Sobre a DGI")]
      [InlineData(4, "0", "Comprobante Correcto pendiente de consulta a DGI", "Sobre pendiente de consulta a DGI, envia la Consulta a DGI a partir de la fecha/Hora ")]
      [InlineData(5, "0", "Comprobante Correcto y/o Aceptado por DGI", "Sobre Aceptado por la DGI")]
      [InlineData(6, "0", "Comprobante Aceptado por DGI con Observaciones", "Sobre Aceptado por la DGI")]
      [InlineData(7, "0", "Comprobante Rechazado, comunicarse con soporte", "comprobante rechazado, debe comunicarse con soporte")]
      [InlineData(8, "2", "Comprobante Correcto pendiente de envio a DGI", "Sobre con error de formato, debe comunicarse con Soporte")]
      [InlineData(10, "0", "Error en Comprobante, comunicarse con soporte", "Error en Comprobante no puede generar Sobre")]
      public void GridLoadSetsIconsAndTooltipsPerState( long id, string tipoDocumento, string cfeTip, string sobreTip )
      {
         var s = Open(Own, 0, "vTIPODOCUMENTO", tipoDocumento);
         string row = s.Row(id);
         Assert.Matches("value=\"vGENERARCFE_" + row + "\" title=\"" + Regex.Escape(System.Web.HttpUtility.HtmlEncode(cfeTip)), s.Html);
         Assert.Matches("value=\"vGENERARSOBRE_" + row + "\" title=\"" + Regex.Escape(System.Web.HttpUtility.HtmlEncode(sobreTip)), s.Html);
         Assert.StartsWith("Resources/", Cell(s, "vGENERARCFE", id));
      }

      [Fact]
      public void AnInvoiceWithAnErrorShowsTheWarningWithTheErrorAsTooltip( )
      {
         var s = Open(Own);
         Assert.Contains("title=\"Error al generar el CFE: documento del receptor invalido\"", s.Html);
         Assert.NotEqual(Cell(s, "vWARNING", 1), Cell(s, "vWARNING", 10));
      }

      [Theory]
      [InlineData(Own, "vFEIDDOCTIPOCFE", "112", "6")]
      [InlineData(Own, "vFEIDDOCNRO", "1005", "5")]
      [InlineData(Own, "vFEIDDOCSERIE", "B", "")]
      [InlineData(Own, "vFEFECHAALTAINI", "today-1", "1,2,9,14")]
      [InlineData(Own, "vFEFECHAALTAFIN", "today-8", "10,12")]
      [InlineData(Own, "vFEFECHARESUMENINI", "today-2", "5,6,12")]
      [InlineData(Own, "vFEFECHARESUMENFIN", "today-3", "")]
      [InlineData(Own, "vFEEMIRZNSOC", "Empresa Dos", "")]
      [InlineData(Own, "vFERECDOCRECEP", "211111110013", "2,5,6,11")]
      [InlineData(Own, "vFERECRZNSOCRECEP", "Tres", "7,9")]
      [InlineData(Own, "vSUCURSALCODDGISUC", "2", "2,4,7,10,15,18")]
      [InlineData(Own, "vFEFACTURAIDUNICO", "FE-1-0005", "5")]
      [InlineData(Own, "vFEADENDA", "TOTAL", "9")]
      [InlineData(Own, "vFECABESTADOFACTURA", "ER", "10")]
      [InlineData(Own, "vSOLOCONERROR", "S", "7,10")]
      [InlineData(Own, "vFEESTADOENTREEMPRESAS", "PE", "17")]
      [InlineData(Own, "vFECABIDFILTRO", "9", "9")]
      [InlineData(Own, "vTIPODOCUMENTO", "1", "3")]
      [InlineData(Own, "vTIPODOCUMENTO", "2", "8")]
      [InlineData(Received, "vFERESPUESTACONFIRMADA", "1", "23")]
      [InlineData(Received, "vFERESPUESTACONFIRMADA", "2", "20,21,22")]
      [InlineData(Received, "vFERECDOCRECEP", "210000000045", "22,23")]
      [InlineData(Received, "vFERECRZNSOCRECEP", "Tres", "20,21")]
      public void EachFilterNarrowsTheList( string url, string field, string value, string ids )
      {
         Assert.Equal(ids, Sorted(Open(url, 0, field, value)));
      }

      [Fact]
      public void TheAnswerFilterOfReceivedModeLeavesTheOwnListWhole( )
      {
         var s = Open(Received, 0, "vFERESPUESTACONFIRMADA", "1");
         Assert.Equal("23", Sorted(s));
         s.Get(Own);
         s.Post("REFRESH", new Dictionary<string, string> { { "vFILAS", "0" } });
         Assert.Equal("1,2,4,5,6,7,9,10,11,12,14,15,16,17,18,19", Sorted(s));
         s.Get(Received);
         s.Post("REFRESH");
         Assert.Equal("23", Sorted(s));
      }

      [Fact]
      public void OnlyWithErrorCanBeSwitchedOnFromItsCheckBox( )
      {
         var s = new Site();
         s.Get(Own);
         string ticked = Regex.Match(s.Html, "<input type=\"checkbox\" name=\"vSOLOCONERROR\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
         s.Post("REFRESH", new Dictionary<string, string> { { "vSOLOCONERROR", ticked } });
         Assert.Equal("7,10", Sorted(s));
         Assert.Equal("S", s.Fields["vSOLOCONERROR"]);
      }

      [Theory]
      [InlineData("vFEIDDOCNRO", "abc", "Número no válido")]
      [InlineData("vFECABIDFILTRO", "-1", "Número no válido")]
      [InlineData("vFILAS", "x", "Número no válido")]
      [InlineData("vFEFECHAALTAINI", "32/13/26", "Fecha no válida en FEFecha Alta Ini")]
      [InlineData("vFEFECHAALTAFIN", "zz", "Fecha no válida en FEFecha Alta Fin")]
      [InlineData("vFEFECHARESUMENINI", "1/1", "Fecha no válida en FEFecha Resumen Ini")]
      [InlineData("vFEFECHARESUMENFIN", "31/02/26", "Fecha no válida en FEFecha Resumen Fin")]
      public void ABadNumberOrDateShowsTheMessageAndThePageStays( string field, string value, string message )
      {
         var s = new Site();
         s.Get(Own);
         s.Post("REFRESH", new Dictionary<string, string> { { field, value } });
         Assert.Equal(HttpStatusCode.OK, s.Response.StatusCode);
         Assert.Equal(new List<string> { message }, s.Messages());
         Assert.Contains("<table id=\"GRID\"", s.Html);
      }

      [Fact]
      public void RowsPerPageAndThePager( )
      {
         List<long> all = Open(Own).Ids();
         Func<int, List<long>> page = n => all.Skip(4 * n).Take(4).ToList();
         var s = new Site();
         s.Get(Own);
         s.Post("REFRESH", new Dictionary<string, string> { { "vFILAS", "4" } });
         Assert.Equal(page(0), s.Ids());
         s.Post("GRID_NEXTPAGE");
         Assert.Equal(page(1), s.Ids());
         s.Post("GRID_LASTPAGE");
         Assert.Equal(page((all.Count - 1) / 4), s.Ids());
         s.Post("GRID_NEXTPAGE");
         Assert.Equal(page((all.Count - 1) / 4), s.Ids());
         s.Post("GRID_PREVPAGE");
         Assert.Equal(page((all.Count - 1) / 4 - 1), s.Ids());
         s.Post("GRID_FIRSTPAGE");
         Assert.Equal(page(0), s.Ids());
         s.Post("GRID_PREVPAGE");
         Assert.Equal(page(0), s.Ids());
      }

      [Fact]
      public void AChangedFilterGoesBackToTheFirstPage( )
      {
         var s = new Site();
         s.Get(Own);
         s.Post("REFRESH", new Dictionary<string, string> { { "vFILAS", "4" } });
         List<long> first = s.Ids();
         s.Post("GRID_NEXTPAGE");
         Assert.Equal("4", s.Fields["GRID_nFirstRecordOnPage"]);
         s.Post("REFRESH", new Dictionary<string, string> { { "vFEIDDOCSERIE", "A" } });
         Assert.Equal("0", s.Fields["GRID_nFirstRecordOnPage"]);
         Assert.Equal(first, s.Ids());
      }

      [Fact]
      public void FiltersAndGridStateComeBackFromTheWebSession( )
      {
         var s = new Site();
         s.Get(Own);
         s.Post("REFRESH", new Dictionary<string, string> { { "vFILAS", "3" }, { "vFECABESTADOFACTURA", "AE" }, { "vFEIDDOCTIPOCFE", "111" }, { "vFEFECHAALTAINI", V("today-6") } });
         s.Post("GRID_NEXTPAGE");
         List<long> shown = s.Ids();
         s.Get(Own);
         Assert.Equal("3", s.Fields["vFILAS"]);
         Assert.Equal("AE", s.Fields["vFECABESTADOFACTURA"]);
         Assert.Equal("111", s.Fields["vFEIDDOCTIPOCFE"]);
         Assert.Equal(V("today-6"), s.Fields["vFEFECHAALTAINI"]);
         Assert.Equal("3", s.Fields["GRID_nFirstRecordOnPage"]);
         Assert.Equal(shown, s.Ids());
         var other = new Site();
         other.Get(Own);
         Assert.Equal("10", other.Fields["vFILAS"]);
      }

      [Fact]
      public void Role1SeesTheActionButtonsAndColumns( )
      {
         var s = new Site();
         s.Get(Own);
         foreach ( string c in new[] { "BTNGENERARSOBRES", "BTNFIRMARCOMPROBANTE", "vGENERARCFE_0001", "vGENERARSOBRE_0001", "vENVIARCORREO_0001", "vCONSULTARENVIO_0001", "vSINCRONIZAR_0001" } )
            Assert.Contains("value=\"" + c + "\"", s.Html);
         s.Get(Received);
         Assert.Contains("value=\"BTNACEPTATODOSLOSCOMPROBANTES\"", s.Html);
         Assert.Contains("value=\"BTNACEPCOMPROBANTESSINERROR\"", s.Html);
      }

      [Theory]
      [InlineData("vGENERARCFE_0001")]
      [InlineData("BTNFIRMARCOMPROBANTE")]
      public void AnotherRoleSeesNoActionsAndItsEventsAreRefused( string evt )
      {
         var s = new Site(1);
         s.Get(Own);
         foreach ( string c in new[] { "BTNGENERARSOBRES", "BTNFIRMARCOMPROBANTE", "BTNCONSULTARCOMPROBANTE", "vGENERARCFE_0001", "vGENERARSOBRE_0001", "vENVIARCORREO_0001", "vCONSULTARENVIO_0001", "vSINCRONIZAR_0001" } )
            Assert.DoesNotContain("value=\"" + c + "\"", s.Html);
         s.Post(evt);
         Assert.Equal(new List<string> { "No tiene permisos para ejecutar esta acción" }, s.Messages());
      }

      [Fact]
      public void AContextWithoutRoleIsSentToNotAuthorized( )
      {
         var s = new Site(2);
         s.Get(Own);
         Assert.Equal(HttpStatusCode.Found, s.Response.StatusCode);
         Assert.Equal("/notauthorized.aspx?WWFacturaElectronica", s.Response.Headers.Location.OriginalString);
         s.Get("notauthorized.aspx?WWFacturaElectronica");
         Assert.Contains("No autorizado", s.Html);
      }

      [Fact]
      public void TheAjaxEntryPointsAnswer( )
      {
         var s = new Site();
         s.Get("wwfacturaelectronica.aspx?dyncall");
         Assert.Equal("(new Array( new Array({c:\"0\",d:\"Todas\"},{c:\"1\",d:\"Casa Central\"},{c:\"2\",d:\"Sucursal Norte\"})))", s.Html);
         s.Get("wwfacturaelectronica.aspx?gxajaxNewRow_Grid&nRC_GXsfl_172=2&nGXsfl_172_idx=1&GRID_Rows=10");
         Assert.StartsWith("[[", s.Html);
         Assert.Contains("FECABID_0002", s.Html);
         Assert.DoesNotContain("FECABID_0003", s.Html);
      }
   }
}
