// Stand-in for the DGI's reception web service (/dgi/...) and the cloud application's web
// service (/cloud/...): one small HTTP service on 127.0.0.1. Arguments: port, certificate (PEM)
// whose signatures the DGI part accepts.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace StubService
{
   public static class Program
   {
      public static string CertificatePath = "";

      public static void Main( string[] args )
      {
         int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
         if ( args.Length > 1 ) CertificatePath = args[1];
         HttpListener listener = new HttpListener();
         listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
         listener.Start();
         Console.WriteLine("listening on " + port);
         while ( true )
         {
            HttpListenerContext ctx = listener.GetContext();
            try
            {
               string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
               string path = ctx.Request.Url.AbsolutePath;
               string answer = path.StartsWith("/dgi/") ? Dgi.Handle(path.Substring(5), body)
                             : path.StartsWith("/cloud/") ? Cloud.Handle(path.Substring(7), body)
                             : null;
               Reply(ctx, answer == null ? 404 : 200, answer ?? "not found");
            }
            catch ( Exception e )
            {
               Reply(ctx, 500, e.Message);
            }
         }
      }

      static void Reply( HttpListenerContext ctx, int status, string text )
      {
         byte[] b = Encoding.UTF8.GetBytes(text);
         ctx.Response.StatusCode = status;
         ctx.Response.ContentType = "text/xml; charset=utf-8";
         ctx.Response.OutputStream.Write(b, 0, b.Length);
         ctx.Response.Close();
      }
   }
}
