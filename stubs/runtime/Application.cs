// Stand-in for the runtime's application layer: the request context, the web page and procedure
// base classes, the web session, cookies and the message list, over ASP.NET's HttpContext.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Web;
using GeneXus.Data.NTier;
using GeneXus.Utils;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      HttpContext HttpContext { get; }
      LocalUtil localUtil { get; }
      HttpAjaxContext httpAjaxContext { get; }
      GxWebResponse GX_webresponse { get; }
      msglist GX_msglist { get; }
      string wjLoc { get; set; }
      int wjLocDisableFrm { get; set; }
      int nUserReturn { get; set; }
      int wbGlbDoneStart { get; set; }
      int Gx_err { get; set; }
      string Gx_emsg { get; set; }
      string PopUpUrl { get; }
      string GetTheme( );
      string GetImagePath( string id, string name, string theme );
      string GetMessage( string id, params object[] args );
      void WriteHtmlText( string text );
      void DoAjaxRefresh( );
      IGxDataStore GetDataStore( string name );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
      bool isAjaxRequest( );
      void PopUp( string url, Object[] returnParms );
      IGxSession GetSession( );
      void CloseConnections( );
      void CommitDataStores( string name );
      void SetSubmitInitialConfig( IGxContext context );
      void SetDefaultTheme( string theme );
      string GetRequestMethod( );
      string GetSetting( string name );
   }

   public class GxContext : IGxContext
   {
      static readonly Dictionary<string, string> Messages = new Dictionary<string, string> {
         {"GXM_badnum", "Número no válido"},
         {"GXM_faildate", "Fecha no válida en {0}"},
      };
      HttpContext http;
      Dictionary<string, IGxDataStore> stores = new Dictionary<string, IGxDataStore>();
      StringBuilder output = new StringBuilder();
      Dictionary<string, string> newCookies = new Dictionary<string, string>();
      string theme = "Classic";

      public GxContext( ) : this(System.Web.HttpContext.Current) { }
      public GxContext( HttpContext http )
      {
         this.http = http;
         localUtil = new LocalUtil();
         httpAjaxContext = new HttpAjaxContext();
         GX_webresponse = new GxWebResponse(this);
         GX_msglist = new msglist();
         wjLoc = "";
      }
      public HttpContext HttpContext { get { return http; } }
      public StringBuilder Output { get { return output; } }
      public LocalUtil localUtil { get; private set; }
      public HttpAjaxContext httpAjaxContext { get; private set; }
      public GxWebResponse GX_webresponse { get; private set; }
      public msglist GX_msglist { get; private set; }
      public string wjLoc { get; set; }
      public int wjLocDisableFrm { get; set; }
      public int nUserReturn { get; set; }
      public int wbGlbDoneStart { get; set; }
      public int Gx_err { get; set; }
      public string Gx_emsg { get; set; }
      public string PopUpUrl { get; private set; }
      public string GetTheme( ) { return theme; }
      public void SetDefaultTheme( string theme ) { this.theme = theme; }
      public string GetImagePath( string id, string name, string theme ) { return "Resources/" + id + ".png"; }
      public string GetMessage( string id, params object[] args )
      {
         string msg;
         if ( !Messages.TryGetValue(id, out msg) ) msg = id;
         return String.Format(msg, args ?? new object[0]);
      }
      public void WriteHtmlText( string text ) { output.Append(text); }
      public void DoAjaxRefresh( ) { }
      public IGxDataStore GetDataStore( string name )
      {
         IGxDataStore ds;
         if ( !stores.TryGetValue(name, out ds) )
         {
            ds = new GxDataStore(name);
            stores[name] = ds;
         }
         return ds;
      }
      public string GetCookie( string name )
      {
         string v;
         if ( newCookies.TryGetValue(name, out v) ) return v;
         HttpCookie c = http == null ? null : http.Request.Cookies[name];
         return c == null ? "" : HttpUtility.UrlDecode(c.Value);
      }
      public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
      {
         newCookies[name] = value;
         if ( http == null ) return 0;
         HttpCookie c = new HttpCookie(name, HttpUtility.UrlEncode(value));
         if ( !String.IsNullOrEmpty(path) ) c.Path = path;
         if ( expires != DateTime.MinValue ) c.Expires = expires;
         c.HttpOnly = true;
         http.Response.Cookies.Add(c);
         return 0;
      }
      public bool isAjaxRequest( ) { return false; }
      public void PopUp( string url, Object[] returnParms ) { PopUpUrl = url; }
      public IGxSession GetSession( ) { return new GxWebSession(http); }
      public void CloseConnections( )
      {
         foreach ( IGxDataStore ds in stores.Values ) ds.Close();
         stores.Clear();
      }
      /// <summary>Every statement commits on its own (see Data.cs), so there is nothing left to commit.</summary>
      public void CommitDataStores( string name ) { }
      public void SetSubmitInitialConfig( IGxContext context ) { }
      public string GetRequestMethod( ) { return http == null ? "GET" : http.Request.HttpMethod; }
      public string GetSetting( string name )
      {
         string v = Environment.GetEnvironmentVariable("GX_SETTING_" + name.ToUpper());
         return v ?? ConfigurationManager.AppSettings[name] ?? "";
      }
   }

   public class HttpAjaxContext
   {
      public void ajax_rsp_assign_attri( string cmpCtx, bool sendAjax, string name, string value ) { }
      public void ajax_rsp_assign_prop( string cmpCtx, bool sendAjax, string control, string prop, string value ) { }
      public void ajax_rsp_assign_sdt_attri( string cmpCtx, bool sendAjax, string name, object sdt ) { }
   }

   public class GxWebResponse
   {
      GxContext context;
      public GxWebResponse( GxContext context ) { this.context = context; }
      public void AddString( string s ) { context.Output.Append(s); }
      public void AppendHeader( string name, string value )
      {
         if ( context.HttpContext != null ) context.HttpContext.Response.AppendHeader(name, value);
      }
   }

   public interface IGxSession
   {
      string Get( string key );
      void Set( string key, string value );
   }

   public class GxWebSession : IGxSession
   {
      HttpContext http;
      static Dictionary<string, string> local = new Dictionary<string, string>();
      public GxWebSession( HttpContext http ) { this.http = http; }
      public string Get( string key )
      {
         object v = (http != null && http.Session != null) ? http.Session[key] : (local.ContainsKey(key) ? local[key] : null);
         return v == null ? "" : v.ToString();
      }
      public void Set( string key, string value )
      {
         if ( http != null && http.Session != null ) http.Session[key] = value;
         else local[key] = value;
      }
   }

   public class msglist
   {
      List<string> items = new List<string>();
      public int DisplayMode { get; set; }
      public int Count { get { return items.Count; } }
      public string getItemText( int i ) { return items[i - 1]; }
      public void addItem( string text ) { items.Add(text); }
      public void addItem( string text, int type, string att ) { items.Add(text); }
   }

   public interface IGxSilentTrn
   {
   }

   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;
      public virtual void initialize( ) { }
      protected void exitApplication( )
      {
         if ( IsMain ) context.CloseConnections();
      }
   }

   public class GxHttpRequest
   {
      IGxContext context;
      public GxHttpRequest( IGxContext context ) { this.context = context; }
      HttpRequest Req { get { return context.HttpContext.Request; } }
      public string Method { get { return context.HttpContext == null ? "GET" : Req.HttpMethod; } }
      public string ScriptName { get { return context.HttpContext == null ? "" : Req.Path; } }
      public string QueryString { get { return context.HttpContext == null ? "" : Req.Url.Query.TrimStart('?'); } }
   }
}

namespace GeneXus.Http
{
   using GeneXus.Application;

   /// <summary>The base of pages and handlers: one instance per request, ASP.NET calls
   /// ProcessRequest, which makes the context and runs webExecute.</summary>
   public class GXHttpHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
   {
      protected IGxContext context;
      protected bool IsMain;
      string[] pars;
      int parIndex;
      public bool IsReusable { get { return false; } }
      public void ProcessRequest( HttpContext httpContext )
      {
         GxContext ctx = new GxContext(httpContext);
         context = ctx;
         IsMain = true;
         string q = httpContext.Request.Url.Query;
         pars = q.Length > 1 ? q.Substring(1).Split('&')[0].Split(',') : new string[0];
         httpContext.Response.ContentType = "text/html; charset=utf-8";
         try
         {
            webExecute();
         }
         finally
         {
            context.CloseConnections();
         }
         if ( !String.IsNullOrEmpty(context.wjLoc) )
         {
            httpContext.Response.Redirect(context.wjLoc, false);
            return;
         }
         httpContext.Response.Write(ctx.Output.ToString());
      }
      public virtual void webExecute( ) { }
      public virtual void initialize( ) { }
      protected msglist GX_msglist { get { return context.GX_msglist; } }
      protected string GetNextPar( )
      {
         return parIndex < pars.Length ? HttpUtility.UrlDecode(pars[parIndex++]) : "";
      }
      protected string cgiGet( string name )
      {
         string v = context.HttpContext == null ? null : context.HttpContext.Request.Form[name];
         return v ?? "";
      }
      protected string formatLink( string link ) { return link; }
      protected string UrlEncode( string s ) { return HttpUtility.UrlEncode(s); }
      protected void flushBuffer( ) { }
      protected void AssignAttri( string cmpCtx, bool sendAjax, string name, string value ) { }
      protected void ajax_req_read_hidden_sdt( string xml, GxUserType sdt )
      {
         if ( !String.IsNullOrEmpty(xml) ) sdt.FromXml(xml, "");
      }
   }

   public abstract class GXDataArea : GXHttpHandler
   {
      public virtual void initialize_properties( ) { }
   }
}
