// Stand-in for the DGI's reception web service: /dgi/recepcion takes a Sobre and answers with a
// token and the time from which it may be consulted; /dgi/consulta answers for each CFE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace StubService
{
   public static class Dgi
   {
      const int ConsultaSegundos = 3;
      static Dictionary<string, KeyValuePair<DateTime, string>> sobres = new Dictionary<string, KeyValuePair<DateTime, string>>();

      public static string Handle( string operation, string body )
      {
         XmlDocument req = new XmlDocument();
         req.LoadXml(body);
         if ( operation == "recepcion" ) return Recepcion(req.SelectSingleNode("/EnvioSobre/RUCEmisor").InnerText, req.SelectSingleNode("/EnvioSobre/Sobre").InnerText);
         if ( operation == "consulta" ) return Consulta(req.SelectSingleNode("/ConsultaSobre/Token").InnerText);
         return null;
      }

      static string Recepcion( string ruc, string text )
      {
         XmlDocument sobre = new XmlDocument { PreserveWhitespace = true };
         try { sobre.LoadXml(text); }
         catch ( XmlException e ) { return Rechazo("S01", "Sobre mal formado: " + e.Message); }
         if ( sobre.SelectSingleNode("/EnvioCFE/Caratula/RUCEmisor") == null ) return Rechazo("S02", "El sobre no indica su emisor");
         foreach ( XmlNode n in sobre.SelectNodes("//RUCEmisor") )
            if ( n.InnerText != ruc ) return Rechazo("S03", "El emisor " + n.InnerText + " no es la empresa que envia el sobre (" + ruc + ")");
         foreach ( XmlNode cfe in sobre.SelectNodes("/EnvioCFE/CFE") )
            if ( cfe.SelectSingleNode("Encabezado/IdDoc/Nro") == null ) return Rechazo("S04", "Un CFE del sobre no indica su tipo, serie y numero");
         StringBuilder ack = new StringBuilder();
         string estado = "AE";
         foreach ( XmlElement cfe in sobre.SelectNodes("/EnvioCFE/CFE") )
         {
            string motivo = "", glosa = "";
            if ( !FirmaValida(cfe) ) { motivo = "E05"; glosa = "Firma electronica no valida"; }
            else if ( !TotalCorrecto(cfe) ) { motivo = "E10"; glosa = "Las lineas no suman el total del comprobante"; }
            if ( motivo != "" ) estado = "BE";
            ack.Append("<CFE><TipoCFE>" + Text(cfe, "Encabezado/IdDoc/TipoCFE") + "</TipoCFE><Serie>" + Text(cfe, "Encabezado/IdDoc/Serie") + "</Serie><Nro>" + Text(cfe, "Encabezado/IdDoc/Nro")
               + "</Nro><Estado>" + (motivo == "" ? "AE" : "BE") + "</Estado><Motivo>" + motivo + "</Motivo><Glosa>" + glosa + "</Glosa></CFE>");
         }
         string token = Guid.NewGuid().ToString("N");
         DateTime consulta = DateTime.Now.AddSeconds(ConsultaSegundos);
         sobres[token] = new KeyValuePair<DateTime, string>(consulta, "<ACKCFE><Estado>" + estado + "</Estado>" + ack + "</ACKCFE>");
         return "<ACKSobre><Estado>AS</Estado><Token>" + token + "</Token><FechaHora>" + consulta.ToString("s") + "</FechaHora></ACKSobre>";
      }

      static string Consulta( string token )
      {
         KeyValuePair<DateTime, string> s;
         if ( !sobres.TryGetValue(token, out s) ) return "<ACKCFE><Error>DGI no conoce el token " + System.Security.SecurityElement.Escape(token) + "</Error></ACKCFE>";
         if ( DateTime.Now < s.Key ) return "<ACKCFE><Error>Consulta anterior a la fecha/hora indicada por DGI: " + s.Key.ToString("dd/MM/yy HH:mm:ss") + "</Error></ACKCFE>";
         return s.Value;
      }

      static string Rechazo( string motivo, string glosa )
      {
         return "<ACKSobre><Estado>BS</Estado><Motivo>" + motivo + "</Motivo><Glosa>" + System.Security.SecurityElement.Escape(glosa) + "</Glosa></ACKSobre>";
      }

      static string Text( XmlNode n, string path )
      {
         XmlNode t = n.SelectSingleNode(path);
         return t == null ? "" : System.Security.SecurityElement.Escape(t.InnerText);
      }

      static bool FirmaValida( XmlElement cfe )
      {
         XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
         doc.LoadXml(cfe.OuterXml);
         XmlNodeList firmas = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
         if ( firmas.Count != 1 ) return false;
         SignedXml sx = new SignedXml(doc);
         sx.LoadXml((XmlElement)firmas[0]);
         return sx.CheckSignature(new X509Certificate2(Program.CertificatePath), true);
      }

      static bool TotalCorrecto( XmlElement cfe )
      {
         decimal[] neto = new decimal[4];
         foreach ( XmlNode item in cfe.SelectNodes("Detalle/Item") )
         {
            int ind = int.Parse(item["IndFact"].InnerText);
            neto[ind >= 1 && ind <= 3 ? ind : 0] += D(item, "MontoItem");
         }
         decimal total = neto[0] + neto[1] + neto[2] + neto[3]
            + Math.Round(neto[2] * D(cfe, "Encabezado/Totales/IVATasaMin") / 100, 2, MidpointRounding.AwayFromZero)
            + Math.Round(neto[3] * D(cfe, "Encabezado/Totales/IVATasaBasica") / 100, 2, MidpointRounding.AwayFromZero);
         return total == D(cfe, "Encabezado/Totales/MntTotal");
      }

      static decimal D( XmlNode n, string path )
      {
         return decimal.Parse(n.SelectSingleNode(path).InnerText, CultureInfo.InvariantCulture);
      }
   }
}
