using System;
using System.IO;
using System.Net.Mail;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Sends an invoice to the receiving company: makes its SobreEE when it has none, mails
   /// it with the XML attached to the receiver's address (pickup directory of the settings), state PE.</summary>
   public class generarcomprobanteee : GXHttpHandler
   {
      public override void webExecute( )
      {
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9FEFechaAlta = DateTimeUtil.ParseDateParm( GetNextPar( ));
         AV10FECabId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new isauthorized(context ).execute(  "GenerarComprobanteEE", out  AV11IsAuthorized) ;
         if ( ! AV11IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("GenerarComprobanteEE");
            return ;
         }
         new loadcontext(context ).execute( out  AV12Context) ;
         AV13Mensaje = "";
         /* Using cursor P00GC2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId, AV12Context.gxTpr_Empresaid});
         if ( AV12Context.gxTpr_Rolid != 1 )
         {
            AV13Mensaje = "No tiene permisos para ejecutar esta acción";
         }
         else if ( pr_default.getStatus(0) == 101 )
         {
            AV13Mensaje = "No existe el comprobante.";
         }
         else if ( String.IsNullOrEmpty(StringUtil.Trim( P00GC2_A180FECorreoReceptor[0])) )
         {
            AV13Mensaje = "El comprobante no tiene dirección de correo del receptor.";
         }
         else if ( String.IsNullOrEmpty(StringUtil.Trim( P00GC2_A156FEXMLFirmadoSinSobre[0])) )
         {
            AV13Mensaje = "El comprobante no está firmado.";
         }
         else if ( StringUtil.StrCmp(P00GC2_A232FEEstadoEntreEmpresas[0], "AE") == 0 || StringUtil.StrCmp(P00GC2_A232FEEstadoEntreEmpresas[0], "AS") == 0 || StringUtil.StrCmp(P00GC2_A232FEEstadoEntreEmpresas[0], "BE") == 0 || StringUtil.StrCmp(P00GC2_A232FEEstadoEntreEmpresas[0], "BS") == 0 )
         {
            AV13Mensaje = "El receptor ya respondió a este comprobante.";
         }
         else
         {
            if ( P00GC2_n236SobreEEId[0] )
            {
               new prcgenerarsobreee(context ).execute(  AV8EmpresaId,  AV9FEFechaAlta,  AV10FECabId, out  AV14SobreEEId) ;
               AV13Mensaje = "Se generó el sobre entre empresas " + AV14SobreEEId + ". ";
               pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId, AV12Context.gxTpr_Empresaid});
            }
            AV14SobreEEId = P00GC2_A236SobreEEId[0];
            try
            {
               AV15Mail = new MailMessage(P00GC2_A19FEEMICorreoEmisor[0], P00GC2_A180FECorreoReceptor[0]);
               AV15Mail.Subject = "CFE " + P00GC2_A4FEIDDocTipoCFE[0] + " " + P00GC2_A5FEIDDocSerie[0] + "-" + P00GC2_A6FEIDDocNro[0] + " de " + P00GC2_A15FEEMIRznSoc[0];
               AV15Mail.Body = "Se adjunta el sobre entre empresas " + AV14SobreEEId + " con el comprobante.";
               AV15Mail.Attachments.Add(new Attachment(new MemoryStream(Encoding.UTF8.GetBytes(P00GC2_A239SobreEEXML[0])), "SobreEE_" + AV14SobreEEId + ".xml", "text/xml"));
               AV16Smtp = new SmtpClient();
               AV16Smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
               AV16Smtp.PickupDirectoryLocation = Path.GetFullPath( Path.Combine( System.Web.HttpRuntime.AppDomainAppPath, context.GetSetting("MailPickupDirectory")));
               AV16Smtp.Send(AV15Mail);
               /* Using cursor P00GC3 */
               pr_default.execute(1, new Object[] {P00GC2_A180FECorreoReceptor[0], AV14SobreEEId});
               /* Using cursor P00GC4 */
               pr_default.execute(2, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
               AV13Mensaje = AV13Mensaje + "Se envió el sobre entre empresas " + AV14SobreEEId + " a " + P00GC2_A180FECorreoReceptor[0] + ".";
            }
            catch ( Exception e )
            {
               AV13Mensaje = AV13Mensaje + "No se pudo enviar el correo: " + e.Message;
            }
         }
         pr_default.close(0);
         context.WriteHtmlText( "<html><head><meta charset=\"utf-8\"/><title>Comprobante entre empresas</title></head><body><p id=\"MENSAJE\">" + GxWebStd.Enc(AV13Mensaje) + "</p></body></html>") ;
      }

      public override void initialize( )
      {
         P00GC2_A180FECorreoReceptor = new string[] {""} ;
         P00GC2_A156FEXMLFirmadoSinSobre = new string[] {""} ;
         P00GC2_A232FEEstadoEntreEmpresas = new string[] {""} ;
         P00GC2_A236SobreEEId = new long[1] ;
         P00GC2_n236SobreEEId = new bool[] {false} ;
         P00GC2_A239SobreEEXML = new string[] {""} ;
         P00GC2_A19FEEMICorreoEmisor = new string[] {""} ;
         P00GC2_A15FEEMIRznSoc = new string[] {""} ;
         P00GC2_A4FEIDDocTipoCFE = new short[1] ;
         P00GC2_A5FEIDDocSerie = new string[] {""} ;
         P00GC2_A6FEIDDocNro = new int[1] ;
         pr_default = new DataStoreProvider(context, new generarcomprobanteee__default(),
            new Object[][] {
                new Object[] {
               P00GC2_A180FECorreoReceptor, P00GC2_A156FEXMLFirmadoSinSobre, P00GC2_A232FEEstadoEntreEmpresas, P00GC2_A236SobreEEId, P00GC2_n236SobreEEId, P00GC2_A239SobreEEXML, P00GC2_A19FEEMICorreoEmisor, P00GC2_A15FEEMIRznSoc, P00GC2_A4FEIDDocTipoCFE, P00GC2_A5FEIDDocSerie,
               P00GC2_A6FEIDDocNro
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV10FECabId ;
      private long AV14SobreEEId ;
      private DateTime AV9FEFechaAlta ;
      private bool AV11IsAuthorized ;
      private string AV13Mensaje ;
      private SdtContext AV12Context ;
      private MailMessage AV15Mail ;
      private SmtpClient AV16Smtp ;
      private string[] P00GC2_A180FECorreoReceptor ;
      private string[] P00GC2_A156FEXMLFirmadoSinSobre ;
      private string[] P00GC2_A232FEEstadoEntreEmpresas ;
      private long[] P00GC2_A236SobreEEId ;
      private bool[] P00GC2_n236SobreEEId ;
      private string[] P00GC2_A239SobreEEXML ;
      private string[] P00GC2_A19FEEMICorreoEmisor ;
      private string[] P00GC2_A15FEEMIRznSoc ;
      private short[] P00GC2_A4FEIDDocTipoCFE ;
      private string[] P00GC2_A5FEIDDocSerie ;
      private int[] P00GC2_A6FEIDDocNro ;
      private IDataStoreProvider pr_default ;
   }

   public class generarcomprobanteee__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00GC2", "SELECT T1.FECorreoReceptor, T1.FEXMLFirmadoSinSobre, T1.FEEstadoEntreEmpresas, T1.SobreEEId, T2.SobreEEXML, T1.FEEMICorreoEmisor, T1.FEEMIRznSoc, T1.FEIDDocTipoCFE, T1.FEIDDocSerie, T1.FEIDDocNro FROM (FacturaElectronica T1 LEFT JOIN SobreEE T2 ON T2.SobreEEId = T1.SobreEEId) WHERE T1.EmpresaId = ? and T1.FEFechaAlta = ? and T1.FECabId = ? and T1.EmpresaId = ? and COALESCE(T1.FEFacturaEsExterna, 0) = 0", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId"), new ParDef("AV12Context__Empresaid")})
            ,new CursorDef("P00GC3", "UPDATE SobreEE SET SobreEEEstado='PE', SobreEECorreo=? WHERE SobreEEId = ?", true, new ParDef[] {new ParDef("FECorreoReceptor"), new ParDef("AV14SobreEEId")})
            ,new CursorDef("P00GC4", "UPDATE FacturaElectronica SET FEEstadoEntreEmpresas='PE' WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ?", true, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
         ((string[]) buf[1])[0] = rslt.getVarchar(2);
         ((string[]) buf[2])[0] = rslt.getString(3);
         ((long[]) buf[3])[0] = rslt.getLong(4);
         ((bool[]) buf[4])[0] = rslt.wasNull(4);
         ((string[]) buf[5])[0] = rslt.getVarchar(5);
         ((string[]) buf[6])[0] = rslt.getVarchar(6);
         ((string[]) buf[7])[0] = rslt.getVarchar(7);
         ((short[]) buf[8])[0] = rslt.getShort(8);
         ((string[]) buf[9])[0] = rslt.getString(9);
         ((int[]) buf[10])[0] = rslt.getInt(10);
      }
   }
}
