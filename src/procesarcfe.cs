using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class procesarcfe : GXProcedure
   {
      public procesarcfe( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           DateTime aP1_FEFechaAlta ,
                           long aP2_FECabId ,
                           out string aP3_FECabEstadoFactura )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEFechaAlta = aP1_FEFechaAlta;
         this.AV10FECabId = aP2_FECabId;
         this.AV11FECabEstadoFactura = "" ;
         initialize();
         executePrivate();
         aP3_FECabEstadoFactura=this.AV11FECabEstadoFactura;
      }

      void executePrivate( )
      {
         AV12FacturaElectronica.Load(AV8EmpresaId, AV9FEFechaAlta, AV10FECabId);
         AV11FECabEstadoFactura = AV12FacturaElectronica.gxTpr_Fecabestadofactura;
         if ( ! ( ( StringUtil.StrCmp(AV11FECabEstadoFactura, "PF") == 0 ) || ( StringUtil.StrCmp(AV11FECabEstadoFactura, "ER") == 0 ) ) )
         {
            return;
         }
         AV13CertificatePath = context.GetSetting("CertificatePath");
         if ( ! File.Exists(AV13CertificatePath) )
         {
            AV14FEError = "No se pudo firmar el comprobante: no se encuentra el certificado " + AV13CertificatePath;
         }
         else
         {
            try
            {
               S111 ();
               S121 ();
            }
            catch ( Exception e )
            {
               AV14FEError = "No se pudo firmar el comprobante: " + e.Message;
            }
         }
         if ( String.IsNullOrEmpty(AV14FEError) )
         {
            AV11FECabEstadoFactura = "FS";
            /* Using cursor P00E13 */
            pr_default.execute(1, new Object[] {AV15XMLFirmado, AV16FEHash, AV17TmstFirma, AV18ThumbPrint, AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         }
         else
         {
            AV11FECabEstadoFactura = "ER";
            /* Using cursor P00E14 */
            pr_default.execute(2, new Object[] {AV14FEError, AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         }
      }

      protected void S111( )
      {
         /* 'ARMAR XML' Routine */
         AV17TmstFirma = DateTimeUtil.Now( context);
         AV19XML = new StringBuilder();
         AV20Writer = XmlWriter.Create(AV19XML, new XmlWriterSettings {OmitXmlDeclaration = true});
         AV20Writer.WriteStartElement("CFE");
         AV20Writer.WriteAttributeString("version", "1.0");
         AV20Writer.WriteElementString("TmstFirma", AV17TmstFirma.ToString("yyyy-MM-ddTHH:mm:ss"));
         AV20Writer.WriteStartElement("Encabezado");
         AV20Writer.WriteStartElement("IdDoc");
         AV20Writer.WriteElementString("TipoCFE", StringUtil.LTrimStr( (decimal)(AV12FacturaElectronica.gxTpr_Feiddoctipocfe), 4, 0));
         AV20Writer.WriteElementString("Serie", StringUtil.RTrim( AV12FacturaElectronica.gxTpr_Feiddocserie));
         AV20Writer.WriteElementString("Nro", StringUtil.LTrimStr( (decimal)(AV12FacturaElectronica.gxTpr_Feiddocnro), 8, 0));
         AV20Writer.WriteElementString("FchEmis", AV12FacturaElectronica.gxTpr_Feiddocfchemis.ToString("yyyy-MM-dd"));
         AV20Writer.WriteElementString("FmaPago", StringUtil.LTrimStr( (decimal)(AV12FacturaElectronica.gxTpr_Feiddocfmapago), 1, 0));
         AV20Writer.WriteEndElement();
         AV20Writer.WriteStartElement("Emisor");
         AV20Writer.WriteElementString("RUCEmisor", StringUtil.LTrimStr( (decimal)(AV12FacturaElectronica.gxTpr_Feemirucemisor), 12, 0));
         AV20Writer.WriteElementString("RznSoc", StringUtil.RTrim( AV12FacturaElectronica.gxTpr_Feemirznsoc));
         AV20Writer.WriteElementString("CdgDGISucur", StringUtil.LTrimStr( (decimal)(AV12FacturaElectronica.gxTpr_Feemicdgdgisucur), 4, 0));
         AV20Writer.WriteEndElement();
         AV20Writer.WriteStartElement("Receptor");
         AV20Writer.WriteElementString("TipoDocRecep", StringUtil.LTrimStr( (decimal)(AV12FacturaElectronica.gxTpr_Ferectipodocrecep), 1, 0));
         AV20Writer.WriteElementString("CodPaisRecep", StringUtil.RTrim( AV12FacturaElectronica.gxTpr_Fereccodpaisrecep));
         AV20Writer.WriteElementString("DocRecep", StringUtil.RTrim( AV12FacturaElectronica.gxTpr_Ferecdocrecep));
         AV20Writer.WriteElementString("RznSocRecep", StringUtil.RTrim( AV12FacturaElectronica.gxTpr_Ferecrznsocrecep));
         AV20Writer.WriteEndElement();
         AV20Writer.WriteStartElement("Totales");
         AV20Writer.WriteElementString("TpoMoneda", StringUtil.RTrim( AV12FacturaElectronica.gxTpr_Fetottpomoneda));
         AV20Writer.WriteElementString("TpoCambio", StringUtil.LTrimStr( AV12FacturaElectronica.gxTpr_Fetottpocambio, 15, 3));
         AV20Writer.WriteElementString("MntNoGrv", StringUtil.LTrimStr( AV12FacturaElectronica.gxTpr_Fetotmntnogrv, 18, 2));
         AV20Writer.WriteElementString("MntNetoIvaTasaMin", StringUtil.LTrimStr( AV12FacturaElectronica.gxTpr_Fetotmntnetoivatasamin, 18, 2));
         AV20Writer.WriteElementString("MntNetoIVATasaBasica", StringUtil.LTrimStr( AV12FacturaElectronica.gxTpr_Fetotmntnetoivatasabasica, 18, 2));
         AV20Writer.WriteElementString("IVATasaMin", StringUtil.LTrimStr( AV12FacturaElectronica.gxTpr_Fetotivatasamin, 6, 2));
         AV20Writer.WriteElementString("IVATasaBasica", StringUtil.LTrimStr( AV12FacturaElectronica.gxTpr_Fetotivatasabasica, 6, 2));
         AV20Writer.WriteElementString("MntIVATasaMin", StringUtil.LTrimStr( AV12FacturaElectronica.gxTpr_Fetotmntivatasamin, 18, 2));
         AV20Writer.WriteElementString("MntIVATasaBasica", StringUtil.LTrimStr( AV12FacturaElectronica.gxTpr_Fetotmntivatasabasica, 18, 2));
         AV20Writer.WriteElementString("MntTotal", StringUtil.LTrimStr( AV12FacturaElectronica.gxTpr_Fetotmnttotal, 18, 2));
         AV20Writer.WriteElementString("CantLinDet", StringUtil.LTrimStr( (decimal)(AV12FacturaElectronica.gxTpr_Fetotcantlindet), 3, 0));
         AV20Writer.WriteElementString("MntPagar", StringUtil.LTrimStr( AV12FacturaElectronica.gxTpr_Fetotmntpagar, 18, 2));
         AV20Writer.WriteEndElement();
         AV20Writer.WriteEndElement();
         AV20Writer.WriteStartElement("Detalle");
         /* Using cursor P00E12 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A56DETNroLinDet = P00E12_A56DETNroLinDet[0];
            A59DETIndFact = P00E12_A59DETIndFact[0];
            A61DETNomItem = P00E12_A61DETNomItem[0];
            A63DETCantidad = P00E12_A63DETCantidad[0];
            A64DETUniMed = P00E12_A64DETUniMed[0];
            A65DETPrecioUnitario = P00E12_A65DETPrecioUnitario[0];
            A67DETDescuentoMonto = P00E12_A67DETDescuentoMonto[0];
            A71DETRecargoMnt = P00E12_A71DETRecargoMnt[0];
            A78DETMontoItem = P00E12_A78DETMontoItem[0];
            AV20Writer.WriteStartElement("Item");
            AV20Writer.WriteElementString("NroLinDet", StringUtil.LTrimStr( (decimal)(A56DETNroLinDet), 3, 0));
            AV20Writer.WriteElementString("IndFact", StringUtil.LTrimStr( (decimal)(A59DETIndFact), 2, 0));
            AV20Writer.WriteElementString("NomItem", StringUtil.RTrim( A61DETNomItem));
            AV20Writer.WriteElementString("Cantidad", StringUtil.LTrimStr( A63DETCantidad, 18, 3));
            AV20Writer.WriteElementString("UniMed", StringUtil.RTrim( A64DETUniMed));
            AV20Writer.WriteElementString("PrecioUnitario", StringUtil.LTrimStr( A65DETPrecioUnitario, 18, 6));
            AV20Writer.WriteElementString("DescuentoMonto", StringUtil.LTrimStr( A67DETDescuentoMonto, 18, 2));
            AV20Writer.WriteElementString("RecargoMnt", StringUtil.LTrimStr( A71DETRecargoMnt, 18, 2));
            AV20Writer.WriteElementString("MontoItem", StringUtil.LTrimStr( A78DETMontoItem, 18, 2));
            AV20Writer.WriteEndElement();
            pr_default.readNext(0);
         }
         pr_default.close(0);
         AV20Writer.WriteEndElement();
         AV20Writer.WriteEndElement();
         AV20Writer.Close();
      }

      protected void S121( )
      {
         /* 'FIRMAR' Routine */
         AV21Certificado = new X509Certificate2(AV13CertificatePath, context.GetSetting("CertificatePassword"));
         AV22Documento = new XmlDocument();
         AV22Documento.PreserveWhitespace = true;
         AV22Documento.LoadXml(AV19XML.ToString());
         AV23SignedXml = new SignedXml(AV22Documento);
         AV23SignedXml.SigningKey = AV21Certificado.GetRSAPrivateKey();
         AV23SignedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA256Url;
         AV24Reference = new Reference("");
         AV24Reference.DigestMethod = SignedXml.XmlDsigSHA256Url;
         AV24Reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
         AV23SignedXml.AddReference(AV24Reference);
         AV23SignedXml.KeyInfo = new KeyInfo();
         AV23SignedXml.KeyInfo.AddClause(new KeyInfoX509Data(AV21Certificado));
         AV23SignedXml.ComputeSignature();
         AV22Documento.DocumentElement.AppendChild(AV22Documento.ImportNode(AV23SignedXml.GetXml(), true));
         AV15XMLFirmado = AV22Documento.DocumentElement.OuterXml;
         AV16FEHash = Convert.ToBase64String(AV24Reference.DigestValue);
         AV18ThumbPrint = AV21Certificado.Thumbprint;
      }

      public override void initialize( )
      {
         AV12FacturaElectronica = new facturaelectronica_bc(context);
         AV14FEError = "";
         P00E12_A56DETNroLinDet = new short[1] ;
         P00E12_A59DETIndFact = new short[1] ;
         P00E12_A61DETNomItem = new string[] {""} ;
         P00E12_A63DETCantidad = new decimal[1] ;
         P00E12_A64DETUniMed = new string[] {""} ;
         P00E12_A65DETPrecioUnitario = new decimal[1] ;
         P00E12_A67DETDescuentoMonto = new decimal[1] ;
         P00E12_A71DETRecargoMnt = new decimal[1] ;
         P00E12_A78DETMontoItem = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new procesarcfe__default(),
            new Object[][] {
                new Object[] {
               P00E12_A56DETNroLinDet, P00E12_A59DETIndFact, P00E12_A61DETNomItem, P00E12_A63DETCantidad, P00E12_A64DETUniMed, P00E12_A65DETPrecioUnitario, P00E12_A67DETDescuentoMonto, P00E12_A71DETRecargoMnt, P00E12_A78DETMontoItem
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private short A56DETNroLinDet ;
      private short A59DETIndFact ;
      private long AV8EmpresaId ;
      private long AV10FECabId ;
      private decimal A63DETCantidad ;
      private decimal A65DETPrecioUnitario ;
      private decimal A67DETDescuentoMonto ;
      private decimal A71DETRecargoMnt ;
      private decimal A78DETMontoItem ;
      private string AV11FECabEstadoFactura ;
      private string AV13CertificatePath ;
      private string AV14FEError ;
      private string AV15XMLFirmado ;
      private string AV16FEHash ;
      private string AV18ThumbPrint ;
      private string A61DETNomItem ;
      private string A64DETUniMed ;
      private DateTime AV9FEFechaAlta ;
      private DateTime AV17TmstFirma ;
      private StringBuilder AV19XML ;
      private XmlWriter AV20Writer ;
      private X509Certificate2 AV21Certificado ;
      private XmlDocument AV22Documento ;
      private SignedXml AV23SignedXml ;
      private Reference AV24Reference ;
      private facturaelectronica_bc AV12FacturaElectronica ;
      private IDataStoreProvider pr_default ;
      private short[] P00E12_A56DETNroLinDet ;
      private short[] P00E12_A59DETIndFact ;
      private string[] P00E12_A61DETNomItem ;
      private decimal[] P00E12_A63DETCantidad ;
      private string[] P00E12_A64DETUniMed ;
      private decimal[] P00E12_A65DETPrecioUnitario ;
      private decimal[] P00E12_A67DETDescuentoMonto ;
      private decimal[] P00E12_A71DETRecargoMnt ;
      private decimal[] P00E12_A78DETMontoItem ;
   }

   public class procesarcfe__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         ParDef[] prmKey = new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")};
         return new CursorDef[] {
             new CursorDef("P00E12", "SELECT DETNroLinDet, DETIndFact, DETNomItem, DETCantidad, DETUniMed, DETPrecioUnitario, DETDescuentoMonto, DETRecargoMnt, DETMontoItem FROM FacturaElectronicaDetalle WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ? ORDER BY DETNroLinDet", false, prmKey)
            ,new CursorDef("P00E13", "UPDATE FacturaElectronica SET FECabEstadoFactura = 'FS', FEXMLFirmadoSinSobre = ?, FEHash = ?, FECabTmstFirma = ?, FECertificadoThumbPrint = ?, FEError = NULL WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?", true, new ParDef[] {new ParDef("AV15XMLFirmado"), new ParDef("AV16FEHash"), new ParDef("AV17TmstFirma"), new ParDef("AV18ThumbPrint"), new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
            ,new CursorDef("P00E14", "UPDATE FacturaElectronica SET FECabEstadoFactura = 'ER', FEError = ? WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?", true, new ParDef[] {new ParDef("AV14FEError"), new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((decimal[]) buf[5])[0] = rslt.getDecimal(6);
                  ((decimal[]) buf[6])[0] = rslt.getDecimal(7);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(8);
                  ((decimal[]) buf[8])[0] = rslt.getDecimal(9);
                  return;
         }
      }
   }
}
