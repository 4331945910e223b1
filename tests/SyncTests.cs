using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace FacturaElectronica.Tests
{
   public class SyncTests
   {
      static readonly string Cloud = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("STUB_PORT") ?? (Site.Port + 9).ToString()) + "/cloud";

      static List<string> Upgrades( )
      {
         var l = new List<string>();
         foreach ( Match m in Regex.Matches(new HttpClient().GetStringAsync(Cloud + "/Upgrades").Result, "<UpgradeFactura>.*?</UpgradeFactura>") ) l.Add(m.Value);
         return l;
      }

      static Site Sync( long id, int offset = 0 )
      {
         var s = new Site(offset);
         s.Get("wwfacturaelectronica.aspx?false");
         s.Post("REFRESH", new Dictionary<string, string> { ["vFILAS"] = "40" });
         s.Post("vSINCRONIZAR_" + s.Row(id));
         return s;
      }

      /// <summary>Runs a client of the cloud service as the program joins it: returns ErrorMsg and the answer.</summary>
      static object[] Client( string type, string url, string id )
      {
         Environment.SetEnvironmentVariable("GX_SETTING_CLOUDSERVICEURL", url);
         Assembly app = Assembly.LoadFrom(Path.Combine(Site.Root, "web/bin/FacturaElectronica.dll"));
         object ctx = Assembly.LoadFrom(Path.Combine(Site.Root, "web/bin/GeneXus.Runtime.dll")).CreateInstance("GeneXus.Application.GxContext");
         var a = new List<object> { 1L, DateTime.Today, id };
         if ( type == "SdtWSUpgradeFactura" ) a.Add(Activator.CreateInstance(app.GetType("GeneXus.Programs.SdtWSUpgradeFacturaExtraData"), ctx));
         a.Add(""); a.Add(true);
         object[] p = a.ToArray();
         Type t = app.GetType("GeneXus.Programs." + type);
         t.GetMethod("execute").Invoke(Activator.CreateInstance(t, ctx), p);
         return new[] { p[p.Length - 2], p[p.Length - 1] };
      }

      [Fact]
      public void SyncOfHeldInvoiceRecordsUpgradeWithItsData( )
      {
         Site.ResetDb();
         Site.Sql("UPDATE FacturaElectronica SET FEHash='HASH-NUEVO' WHERE FECabId=5");
         int before = Upgrades().Count;
         Assert.Empty(Sync(5).Messages());
         var u = Upgrades();
         Assert.Equal(before + 1, u.Count);
         string last = u[u.Count - 1];
         Assert.Contains("<EmpresaId>1</EmpresaId><FEFechaAlta>" + DateTime.Today.AddDays(-4).ToString("yyyy-MM-dd") + "</FEFechaAlta><FEFacturaIdUnico>FE-1-0005</FEFacturaIdUnico>", last);
         Assert.Contains("<Fecabestadofactura>AE</Fecabestadofactura>", last);
         Assert.Contains("<Fehash>HASH-NUEVO</Fehash>", last);
         Assert.Contains("<Sobreid>3</Sobreid>", last);
         Assert.Contains("<Sobrerespuestaxml>&lt;ACKSobre&gt;&lt;Estado&gt;AS&lt;/Estado&gt;&lt;/ACKSobre&gt;</Sobrerespuestaxml>", last);
         Assert.Contains("<Sobrerespuestacfexml>&lt;ACKCFE&gt;&lt;Estado&gt;AE&lt;/Estado&gt;&lt;/ACKCFE&gt;</Sobrerespuestacfexml>", last);
      }

      [Fact]
      public void SyncOfInvoiceNotHeldSendsNothing( )
      {
         int before = Upgrades().Count;
         Assert.Empty(Sync(2).Messages());
         Assert.Equal(before, Upgrades().Count);
      }

      [Fact]
      public void HeldInvoiceOutsideEnvelopeSendsNoEnvelope( )
      {
         Site.ResetDb();
         Sync(14);
         string last = Upgrades()[Upgrades().Count - 1];
         Assert.Contains("<FEFacturaIdUnico>FE-1-0014</FEFacturaIdUnico>", last);
         Assert.Contains("<Fecabestadofactura>FS</Fecabestadofactura><Fehash>HASH-FE-1-0014</Fehash><Sobreid>0</Sobreid><Sobrerespuestaxml></Sobrerespuestaxml>", last);
      }

      [Fact]
      public void OtherRoleIsRefusedAndSendsNothing( )
      {
         int before = Upgrades().Count;
         Assert.Equal(new List<string> { "No tiene permisos para ejecutar esta acción" }, Sync(5, 1).Messages());
         Assert.Equal(before, Upgrades().Count);
      }

      [Fact]
      public void ServiceThatCannotBeReachedGivesItsReason( )
      {
         object[] r = Client("SdtWSExisteFactura", "http://127.0.0.1:1/cloud", "FE-1-0005");
         Assert.Contains("onnect", (string)r[0]);
         Assert.False((bool)r[1]);
         r = Client("SdtWSUpgradeFactura", "http://127.0.0.1:1/cloud", "FE-1-0005");
         Assert.Contains("onnect", (string)r[0]);
         Assert.False((bool)r[1]);
      }

      [Fact]
      public void CloudAnswersWhetherItHoldsAndRefusesUpgradeOfOthers( )
      {
         Assert.Equal(new object[] { "", true }, Client("SdtWSExisteFactura", Cloud, "FE-1-0005"));
         Assert.Equal(new object[] { "", false }, Client("SdtWSExisteFactura", Cloud, "FE-1-0002"));
         Assert.Equal(new object[] { "La factura no existe en la nube", false }, Client("SdtWSUpgradeFactura", Cloud, "FE-1-0002"));
      }
   }
}
