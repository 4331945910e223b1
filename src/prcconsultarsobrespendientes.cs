using System;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcconsultarsobrespendientes : GXProcedure
   {
      public prcconsultarsobrespendientes( IGxContext context )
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
         /* Using cursor P00J12 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreId});
         if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(P00J12_A191SobreEstado[0], "CT") != 0 ) )
         {
            pr_default.close(0);
            return;
         }
         A194SobreToken = P00J12_A194SobreToken[0];
         pr_default.close(0);
         try
         {
            AV10WebClient = new WebClient();
            AV10WebClient.Encoding = Encoding.UTF8;
            AV11Respuesta = AV10WebClient.UploadString(context.GetSetting("DgiServiceUrl")+"/consulta", "<ConsultaSobre><Token>" + SecurityElement.Escape(A194SobreToken) + "</Token></ConsultaSobre>");
            AV12Documento = new XmlDocument();
            AV12Documento.LoadXml(AV11Respuesta);
         }
         catch ( Exception e )
         {
            context.GX_msglist.addItem("No se pudo consultar el sobre a DGI: " + e.Message);
            return;
         }
         if ( AV12Documento.SelectSingleNode("/ACKCFE/Error") != null )
         {
            context.GX_msglist.addItem(AV12Documento.SelectSingleNode("/ACKCFE/Error").InnerText);
            return;
         }
         /* Using cursor P00J13 */
         pr_default.execute(1, new Object[] {AV12Documento.SelectSingleNode("/ACKCFE/Estado").InnerText, AV11Respuesta, AV9SobreId});
         /* Using cursor P00J14 */
         pr_default.execute(2, new Object[] {AV8EmpresaId, AV9SobreId});
         while ( (pr_default.getStatus(2) != 101) )
         {
            A2FEFechaAlta = P00J14_A2FEFechaAlta[0];
            A3FECabId = P00J14_A3FECabId[0];
            AV13CFE = AV12Documento.SelectSingleNode("/ACKCFE/CFE[TipoCFE='" + StringUtil.LTrimStr( (decimal)(P00J14_A4FEIDDocTipoCFE[0]), 4, 0) + "' and Serie='" + StringUtil.RTrim( P00J14_A5FEIDDocSerie[0]) + "' and Nro='" + StringUtil.LTrimStr( (decimal)(P00J14_A6FEIDDocNro[0]), 8, 0) + "']");
            if ( AV13CFE != null )
            {
               AV14Estado = AV13CFE["Estado"].InnerText;
               AV15FEError = (StringUtil.StrCmp(AV14Estado, "BE")==0 ? "Rechazado por DGI: " : "Observado por DGI: ") + AV13CFE["Motivo"].InnerText + " " + AV13CFE["Glosa"].InnerText;
               /* Using cursor P00J15 */
               pr_default.execute(3, new Object[] {AV14Estado, (StringUtil.StrCmp(AV14Estado, "AE")==0), AV15FEError, AV8EmpresaId, A2FEFechaAlta, A3FECabId});
            }
            pr_default.readNext(2);
         }
         pr_default.close(2);
      }

      public override void initialize( )
      {
         P00J12_A191SobreEstado = new string[] {""} ;
         P00J12_A194SobreToken = new string[] {""} ;
         P00J14_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P00J14_A3FECabId = new long[1] ;
         P00J14_A4FEIDDocTipoCFE = new short[1] ;
         P00J14_A5FEIDDocSerie = new string[] {""} ;
         P00J14_A6FEIDDocNro = new int[1] ;
         pr_default = new DataStoreProvider(context, new prcconsultarsobrespendientes__default(),
            new Object[][] {
                new Object[] {
               P00J12_A191SobreEstado, P00J12_A194SobreToken
               }
               , new Object[] {
               }
               , new Object[] {
               P00J14_A2FEFechaAlta, P00J14_A3FECabId, P00J14_A4FEIDDocTipoCFE, P00J14_A5FEIDDocSerie, P00J14_A6FEIDDocNro
               }
               , new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9SobreId ;
      private long A3FECabId ;
      private string A194SobreToken ;
      private string AV11Respuesta ;
      private string AV14Estado ;
      private string AV15FEError ;
      private DateTime A2FEFechaAlta ;
      private WebClient AV10WebClient ;
      private XmlDocument AV12Documento ;
      private XmlNode AV13CFE ;
      private IDataStoreProvider pr_default ;
      private string[] P00J12_A191SobreEstado ;
      private string[] P00J12_A194SobreToken ;
      private DateTime[] P00J14_A2FEFechaAlta ;
      private long[] P00J14_A3FECabId ;
      private short[] P00J14_A4FEIDDocTipoCFE ;
      private string[] P00J14_A5FEIDDocSerie ;
      private int[] P00J14_A6FEIDDocNro ;
   }

   public class prcconsultarsobrespendientes__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00J12", "SELECT SobreEstado, SobreToken FROM Sobre WHERE EmpresaId = ? AND SobreId = ?", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9SobreId")})
            ,new CursorDef("P00J13", "UPDATE Sobre SET SobreEstado = ?, SobreRespuestaCFEXML = ? WHERE SobreId = ?", true, new ParDef[] {new ParDef("SobreEstado"), new ParDef("AV11Respuesta"), new ParDef("AV9SobreId")})
            ,new CursorDef("P00J14", "SELECT FEFechaAlta, FECabId, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro FROM FacturaElectronica WHERE EmpresaId = ? AND SobreId = ? ORDER BY EmpresaId, FEFechaAlta, FECabId", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9SobreId")})
            ,new CursorDef("P00J15", "UPDATE FacturaElectronica SET FECabEstadoFactura = ?, FEError = ? WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?", true, new ParDef[] {new ParDef("AV14Estado"), new ParDef("AV15FEError", true), new ParDef("AV8EmpresaId"), new ParDef("A2FEFechaAlta"), new ParDef("A3FECabId")})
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
                  return;
               case 2 :
                  ((DateTime[]) buf[0])[0] = rslt.getDate(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((int[]) buf[4])[0] = rslt.getInt(5);
                  return;
         }
      }
   }
}
