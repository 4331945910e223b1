// Stand-in for the cloud application's web service: holds the invoices whose unique ids
// cloud-seed.txt lists, answers whether it holds one, records each upgrade it accepts and lists
// them (GET /cloud/Upgrades).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace StubService
{
   public static class Cloud
   {
      static readonly HashSet<string> Held = new HashSet<string>(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../cloud-seed.txt")));
      static readonly StringBuilder Upgrades = new StringBuilder();

      public static string Handle( string operation, string body )
      {
         if ( operation == "Upgrades" ) return "<Upgrades>" + Upgrades + "</Upgrades>";
         if ( operation != "ExisteFactura" && operation != "UpgradeFactura" ) return null;
         XmlDocument doc = new XmlDocument();
         doc.LoadXml(body);
         XmlElement r = doc.DocumentElement;
         if ( r.Name != operation ) throw new FormatException("Se esperaba " + operation);
         long.Parse(r["EmpresaId"].InnerText);
         DateTime.ParseExact(r["FEFechaAlta"].InnerText, "yyyy-MM-dd", CultureInfo.InvariantCulture);
         bool held = Held.Contains(r["FEFacturaIdUnico"].InnerText);
         if ( operation == "ExisteFactura" ) return Answer(operation, "", "<Existe>" + (held ? "true" : "false") + "</Existe>");
         if ( !held ) return Answer(operation, "La factura no existe en la nube", "<Ok>false</Ok>");
         if ( r["ExtraData"] == null ) return Answer(operation, "Faltan los datos de la factura", "<Ok>false</Ok>");
         Upgrades.Append(r.OuterXml);
         return Answer(operation, "", "<Ok>true</Ok>");
      }

      static string Answer( string operation, string error, string result )
      {
         return "<" + operation + "Response><ErrorMsg>" + error + "</ErrorMsg>" + result + "</" + operation + "Response>";
      }
   }
}
