using System;
using System.IO;
using System.Net.Mail;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>One mail from the company's address to aP1_To with the subject, the body and the
   /// non-empty attachments among the five, written as an .eml file in the folder of the setting
   /// MailPickupDirectory (relative to the web root). aP10_Error and aP11_ErrorMsg tell why the
   /// mail could not be written.</summary>
   public class enviarcorreodatosenparam : GXProcedure
   {
      public enviarcorreodatosenparam( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           string aP1_To ,
                           string aP2_Adjunto1 ,
                           string aP3_Adjunto2 ,
                           string aP4_Adjunto3 ,
                           string aP5_Adjunto4 ,
                           string aP6_Adjunto5 ,
                           ref string aP7_Asunto ,
                           ref string aP8_Body ,
                           ref short aP9_Tipo ,
                           out bool aP10_Error ,
                           out string aP11_ErrorMsg )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9To = aP1_To;
         this.AV10Adjuntos = new string[] {aP2_Adjunto1, aP3_Adjunto2, aP4_Adjunto3, aP5_Adjunto4, aP6_Adjunto5};
         this.AV11Asunto = aP7_Asunto;
         this.AV12Body = aP8_Body;
         this.AV13Error = false ;
         this.AV14ErrorMsg = "" ;
         initialize();
         executePrivate();
         aP10_Error=this.AV13Error;
         aP11_ErrorMsg=this.AV14ErrorMsg;
      }

      void executePrivate( )
      {
         /* Using cursor P00CO2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId});
         AV15From = (pr_default.getStatus(0) != 101) ? StringUtil.Trim( P00CO2_A52EmpresaCorreo[0]) : "";
         pr_default.close(0);
         try
         {
            using ( MailMessage AV16Mail = new MailMessage(AV15From, StringUtil.Trim( AV9To), AV11Asunto, AV12Body) )
            {
               foreach ( string AV17Adjunto in AV10Adjuntos )
               {
                  if ( ! String.IsNullOrEmpty(StringUtil.Trim( AV17Adjunto)) )
                  {
                     AV16Mail.Attachments.Add(new Attachment(StringUtil.Trim( AV17Adjunto)));
                  }
               }
               SmtpClient AV18Smtp = new SmtpClient();
               AV18Smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
               AV18Smtp.PickupDirectoryLocation = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, context.GetSetting("MailPickupDirectory"));
               AV18Smtp.Send(AV16Mail);
            }
         }
         catch ( Exception e )
         {
            AV13Error = true;
            AV14ErrorMsg = e.Message;
         }
      }

      public override void initialize( )
      {
         P00CO2_A52EmpresaCorreo = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new enviarcorreodatosenparam__default(),
            new Object[][] {
                new Object[] {
               P00CO2_A52EmpresaCorreo
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private string AV9To ;
      private string[] AV10Adjuntos ;
      private string AV11Asunto ;
      private string AV12Body ;
      private bool AV13Error ;
      private string AV14ErrorMsg ;
      private string AV15From ;
      private string[] P00CO2_A52EmpresaCorreo ;
      private IDataStoreProvider pr_default ;
   }

   public class enviarcorreodatosenparam__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00CO2", "SELECT EmpresaCorreo FROM Empresa WHERE EmpresaId = ?", false, new ParDef[] {new ParDef("AV8EmpresaId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
      }
   }
}
