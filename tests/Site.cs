using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FacturaElectronica.Tests
{
   /// <summary>A browser session on the page as the host serves it (start.sh), with the form's
   /// fields as the last response rendered them, and the database behind it.</summary>
   public class Site
   {
      public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
      public static int Port = int.Parse(Environment.GetEnvironmentVariable("WEB_PORT") ?? "8080");
      public static string Db = "Host=127.0.0.1;Port=5432;Database=" + (Environment.GetEnvironmentVariable("DB_NAME") ?? "facturas") + ";Username=facturas;Password=facturas";
      readonly HttpClient http;
      readonly string baseUrl;
      public string Html = "";
      public string Url = "";
      public HttpResponseMessage Response;
      public Dictionary<string, string> Fields = new Dictionary<string, string>();

      /// <summary>offset 0: role 1; 1: role 2; 2: no role (start.sh EXTRA_ROLES="2 0").</summary>
      public Site( int offset = 0 )
      {
         http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
         baseUrl = "http://127.0.0.1:" + (Port + offset) + "/";
      }

      public static void ResetDb( )
      {
         Sql(File.ReadAllText(Path.Combine(Root, "db/schema.sql")) + File.ReadAllText(Path.Combine(Root, "db/data.sql")));
      }

      public static int Sql( string sql, params object[] args )
      {
         using ( var c = new NpgsqlConnection(Db) )
         {
            c.Open();
            var cmd = new NpgsqlCommand(sql, c);
            for ( int i = 0 ; i < args.Length ; i++ ) cmd.Parameters.AddWithValue("p" + i, args[i]);
            return cmd.ExecuteNonQuery();
         }
      }

      public static object Scalar( string sql, params object[] args )
      {
         using ( var c = new NpgsqlConnection(Db) )
         {
            c.Open();
            var cmd = new NpgsqlCommand(sql, c);
            for ( int i = 0 ; i < args.Length ; i++ ) cmd.Parameters.AddWithValue("p" + i, args[i]);
            return cmd.ExecuteScalar();
         }
      }

      public HttpResponseMessage Get( string path )
      {
         Url = path;
         Response = http.GetAsync(baseUrl + path).Result;
         Read();
         return Response;
      }

      /// <summary>Posts the page's form raising the event named (a control, or control_row).</summary>
      public HttpResponseMessage Post( string evt, Dictionary<string, string> changes = null )
      {
         var f = new Dictionary<string, string>(Fields);
         if ( changes != null ) foreach ( var kv in changes ) f[kv.Key] = kv.Value;
         f["_EVT"] = evt;
         Response = http.PostAsync(baseUrl + Url, new FormUrlEncodedContent(f)).Result;
         Read();
         return Response;
      }

      void Read( )
      {
         Html = Response.Content.ReadAsStringAsync().Result;
         if ( !Html.Contains("<form") ) return;
         Fields.Clear();
         foreach ( Match m in Regex.Matches(Html, "<input type=\"(hidden|text)\" name=\"([^\"]+)\"[^>]*? value=\"([^\"]*)\"") )
            if ( m.Groups[2].Value != "_EVT" ) Fields[m.Groups[2].Value] = HttpUtility.HtmlDecode(m.Groups[3].Value);
         foreach ( Match m in Regex.Matches(Html, "<input type=\"checkbox\" name=\"([^\"]+)\"[^>]*? value=\"([^\"]*)\" checked") )
            Fields[m.Groups[1].Value] = HttpUtility.HtmlDecode(m.Groups[2].Value);
         foreach ( Match m in Regex.Matches(Html, "<select name=\"([^\"]+)\"[^>]*>(.*?)</select>") )
         {
            Match s = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected>");
            if ( s.Success ) Fields[m.Groups[1].Value] = HttpUtility.HtmlDecode(s.Groups[1].Value);
         }
      }

      /// <summary>The FECabId of each grid row, in order.</summary>
      public List<long> Ids( )
      {
         var ids = new List<long>();
         foreach ( Match m in Regex.Matches(Html, "name=\"FECABID_\\d{4}\" value=\"(\\d+)\"") ) ids.Add(long.Parse(m.Groups[1].Value));
         return ids;
      }

      /// <summary>The row suffix (0001...) of the grid row showing the invoice.</summary>
      public string Row( long fecabid )
      {
         Match m = Regex.Match(Html, "name=\"FECABID_(\\d{4})\" value=\"" + fecabid + "\"");
         Assert.True(m.Success, "invoice " + fecabid + " is not on the page");
         return m.Groups[1].Value;
      }

      public List<string> Messages( )
      {
         var l = new List<string>();
         Match ul = Regex.Match(Html, "<ul id=\"gxErrorViewer\">(.*?)</ul>");
         foreach ( Match m in Regex.Matches(ul.Groups[1].Value, "<li>(.*?)</li>") ) l.Add(HttpUtility.HtmlDecode(m.Groups[1].Value));
         return l;
      }
   }
}
