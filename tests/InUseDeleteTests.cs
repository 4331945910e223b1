using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace FacturaElectronica.Tests
{
   public class InUseDeleteTests
   {
      const string Counts = "SELECT (SELECT count(*) FROM FacturaElectronica)||'/'||(SELECT count(*) FROM FacturaElectronicaDetalle)||'/'||(SELECT count(*) FROM FacturaElectronicaDetalleCod)";

      static Site Open( int offset = 0 )
      {
         var s = new Site(offset);
         s.Get("wwfacturaelectronica.aspx?false");
         s.Post("REFRESH", new Dictionary<string, string> { ["vFILAS"] = "40" });
         return s;
      }

      static bool Ticked( Site s, long id ) { return Regex.IsMatch(s.Html, "name=\"vCHFEUSO_" + s.Row(id) + "\"[^>]*checked"); }

      static string InUse( ) { return (string)Site.Scalar("SELECT string_agg(FECabId::text, ',' ORDER BY FECabId) FROM FacturaElectronica WHERE FEFacturaEnUso"); }

      [Fact]
      public void TickAndUntickChangeThatInvoiceAlone( )
      {
         Site.ResetDb();
         var s = Open();
         Assert.True(Ticked(s, 2));
         Assert.False(Ticked(s, 4));
         string r = s.Row(4);
         s.Post("vCHFEUSO_" + r, new Dictionary<string, string> { ["vCHFEUSO_" + r] = "true" });
         Assert.Equal("2,4", InUse());
         Assert.True(Ticked(s, 4));
         r = s.Row(4);
         s.Fields.Remove("vCHFEUSO_" + r);
         s.Post("vCHFEUSO_" + r);
         Assert.Equal("2", InUse());
         Assert.False(Ticked(s, 4));
         Assert.True(Ticked(s, 2));
      }

      [Fact]
      public void DeleteRemovesContingencyWithLinesAndCodes( )
      {
         Site.ResetDb();
         Site.Sql("INSERT INTO FacturaElectronicaDetalleCod SELECT EmpresaId,FEFechaAlta,FECabId,DETNroLinDet,1,'INT1','C-11' FROM FacturaElectronicaDetalle WHERE FECabId=11");
         var s = Open();
         Assert.Equal("26/39/7", Site.Scalar(Counts));
         s.Post("vELIMINAR_" + s.Row(11));
         Assert.DoesNotContain(11L, s.Ids());
         Assert.Contains(12L, s.Ids());
         Assert.Equal("25/38/6", Site.Scalar(Counts));
         Assert.Empty(s.Messages());
      }

      [Fact]
      public void OtherTypesKeepNoDeleteAndStay( )
      {
         Site.ResetDb();
         var s = Open();
         var icons = Regex.Matches(s.Html, "id=\"vELIMINAR_(\\d{4})\"><button[^>]*title=\"Eliminar\"");
         Assert.Single(icons);
         Assert.Equal(s.Row(11), icons[0].Groups[1].Value);
         s.Post("vELIMINAR_" + s.Row(12));
         s.Post("vELIMINAR_" + s.Row(2));
         Assert.Contains(12L, s.Ids());
         Assert.Contains(2L, s.Ids());
         Assert.Equal("26/39/6", Site.Scalar(Counts));
      }

      [Fact]
      public void AnotherRoleGetsTheMessage( )
      {
         Site.ResetDb();
         var s = Open(1);
         s.Post("vELIMINAR_" + s.Row(11));
         Assert.Contains("No tiene permisos para ejecutar esta acción", s.Messages());
         Assert.Contains(11L, s.Ids());
         Assert.Equal("26/39/6", Site.Scalar(Counts));
      }
   }
}
