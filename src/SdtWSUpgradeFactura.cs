using System;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Client of the cloud application's web service: sends it the invoice's extra data.</summary>
   public class SdtWSUpgradeFactura
   {
      public SdtWSUpgradeFactura( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long EmpresaId, DateTime FEFechaAlta, string FEFacturaIdUnico, SdtWSUpgradeFacturaExtraData ExtraData, ref string ErrorMsg, ref bool Ok )
      {
         XmlElement rsp = SdtWSExisteFactura.Call(context, "UpgradeFactura", SdtWSExisteFactura.Request(EmpresaId, FEFechaAlta, FEFacturaIdUnico, ExtraData.ToXml(false, true, "ExtraData", "")), ref ErrorMsg);
         Ok = ( rsp != null ) && StringUtil.StrToBool( rsp["Ok"].InnerText);
      }

      private IGxContext context ;
   }
}
