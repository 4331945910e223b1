using System;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Client of the cloud application's web service (setting CloudServiceUrl): whether
   /// it holds the invoice.</summary>
   public class SdtWSExisteFactura
   {
      public SdtWSExisteFactura( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long EmpresaId, DateTime FEFechaAlta, string FEFacturaIdUnico, ref string ErrorMsg, ref bool Existe )
      {
         XmlElement rsp = Call(context, "ExisteFactura", Request(EmpresaId, FEFechaAlta, FEFacturaIdUnico, ""), ref ErrorMsg);
         Existe = ( rsp != null ) && StringUtil.StrToBool( rsp["Existe"].InnerText);
      }

      internal static string Request( long EmpresaId, DateTime FEFechaAlta, string FEFacturaIdUnico, string extra )
      {
         return "<EmpresaId>" + EmpresaId + "</EmpresaId><FEFechaAlta>" + FEFechaAlta.ToString("yyyy-MM-dd") + "</FEFechaAlta><FEFacturaIdUnico>" + SecurityElement.Escape(FEFacturaIdUnico) + "</FEFacturaIdUnico>" + extra;
      }

      /// <summary>Posts the operation; returns its answer, or null with the reason in ErrorMsg.</summary>
      internal static XmlElement Call( IGxContext context, string operation, string fields, ref string ErrorMsg )
      {
         try
         {
            WebClient client = new WebClient();
            client.Encoding = Encoding.UTF8;
            client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(client.UploadString(context.GetSetting("CloudServiceUrl") + "/" + operation, "<" + operation + ">" + fields + "</" + operation + ">"));
            ErrorMsg = doc.DocumentElement["ErrorMsg"].InnerText;
            return doc.DocumentElement;
         }
         catch ( Exception e )
         {
            ErrorMsg = e.Message;
            return null;
         }
      }

      private IGxContext context ;
   }
}
