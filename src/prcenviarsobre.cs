using System;
using System.Globalization;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcenviarsobre : GXProcedure
   {
      public prcenviarsobre( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           long aP1_SobreId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9SobreId = aP1_SobreId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Using cursor P00I12 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreId});
         if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(P00I12_A191SobreEstado[0], "PS") != 0 ) )
         {
            pr_default.close(0);
            return;
         }
         A192SobreXML = P00I12_A192SobreXML[0];
         A482EmpresaRUC = P00I12_A482EmpresaRUC[0];
         pr_default.close(0);
         try
         {
            AV10WebClient = new WebClient();
            AV10WebClient.Encoding = Encoding.UTF8;
            AV11Respuesta = AV10WebClient.UploadString(context.GetSetting("DgiServiceUrl")+"/recepcion", "<EnvioSobre><RUCEmisor>" + StringUtil.LTrimStr( (decimal)(A482EmpresaRUC), 12, 0) + "</RUCEmisor><Sobre>" + SecurityElement.Escape(A192SobreXML) + "</Sobre></EnvioSobre>");
            AV12Documento = new XmlDocument();
            AV12Documento.LoadXml(AV11Respuesta);
         }
         catch ( Exception e )
         {
            context.GX_msglist.addItem("No se pudo enviar el sobre a DGI: " + e.Message);
            return;
         }
         if ( StringUtil.StrCmp(AV12Documento.SelectSingleNode("/ACKSobre/Estado").InnerText, "AS") == 0 )
         {
            /* Using cursor P00I13 */
            pr_default.execute(1, new Object[] {AV11Respuesta, AV12Documento.SelectSingleNode("/ACKSobre/Token").InnerText, DateTime.Parse(AV12Documento.SelectSingleNode("/ACKSobre/FechaHora").InnerText, CultureInfo.InvariantCulture), AV9SobreId});
            /* Using cursor P00I14 */
            pr_default.execute(2, new Object[] {"CT", true, "", AV8EmpresaId, AV9SobreId});
         }
         else
         {
            AV13SobreError = "Sobre rechazado: " + AV12Documento.SelectSingleNode("/ACKSobre/Motivo").InnerText + " " + AV12Documento.SelectSingleNode("/ACKSobre/Glosa").InnerText;
            /* Using cursor P00I15 */
            pr_default.execute(3, new Object[] {AV11Respuesta, AV13SobreError, AV9SobreId});
            /* Using cursor P00I14 */
            pr_default.execute(2, new Object[] {"BS", false, AV13SobreError, AV8EmpresaId, AV9SobreId});
         }
      }

      public override void initialize( )
      {
         P00I12_A191SobreEstado = new string[] {""} ;
         P00I12_A192SobreXML = new string[] {""} ;
         P00I12_A482EmpresaRUC = new long[1] ;
         pr_default = new DataStoreProvider(context, new prcenviarsobre__default(),
            new Object[][] {
                new Object[] {
               P00I12_A191SobreEstado, P00I12_A192SobreXML, P00I12_A482EmpresaRUC
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9SobreId ;
      private long A482EmpresaRUC ;
      private string A192SobreXML ;
      private string AV11Respuesta ;
      private string AV13SobreError ;
      private WebClient AV10WebClient ;
      private XmlDocument AV12Documento ;
      private IDataStoreProvider pr_default ;
      private string[] P00I12_A191SobreEstado ;
      private string[] P00I12_A192SobreXML ;
      private long[] P00I12_A482EmpresaRUC ;
   }

   public class prcenviarsobre__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00I12", "SELECT T1.SobreEstado, T1.SobreXML, T2.EmpresaRUC FROM Sobre T1 INNER JOIN Empresa T2 ON T2.EmpresaId = T1.EmpresaId WHERE T1.EmpresaId = ? AND T1.SobreId = ?", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9SobreId")})
            ,new CursorDef("P00I13", "UPDATE Sobre SET SobreEstado = 'CT', SobreRespuestaXML = ?, SobreToken = ?, SobreConsultaFechaHora = ? WHERE SobreId = ?", true, new ParDef[] {new ParDef("AV11Respuesta"), new ParDef("SobreToken"), new ParDef("SobreConsultaFechaHora"), new ParDef("AV9SobreId")})
            ,new CursorDef("P00I14", "UPDATE FacturaElectronica SET FECabEstadoFactura = ?, FEError = ? WHERE EmpresaId = ? AND SobreId = ?", true, new ParDef[] {new ParDef("FECabEstadoFactura"), new ParDef("AV13SobreError", true), new ParDef("AV8EmpresaId"), new ParDef("AV9SobreId")})
            ,new CursorDef("P00I15", "UPDATE Sobre SET SobreEstado = 'BS', SobreRespuestaXML = ?, SobreError = ? WHERE SobreId = ?", true, new ParDef[] {new ParDef("AV11Respuesta"), new ParDef("AV13SobreError"), new ParDef("AV9SobreId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  return;
         }
      }
   }
}
