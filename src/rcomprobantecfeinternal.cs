using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
namespace GeneXus.Programs {
   /// <summary>Writes the invoice as a PDF to aP3_FileName (its folder is made when missing):
   /// issuer, receiver, type, series, number, dates, currency, lines, totals, state and hash.
   /// Writes nothing when the invoice does not exist.</summary>
   public class rcomprobantecfeinternal : GXProcedure
   {
      public rcomprobantecfeinternal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref long aP0_EmpresaId ,
                           ref DateTime aP1_FEFechaAlta ,
                           ref long aP2_FECabId ,
                           ref string aP3_FileName ,
                           ref string aP4_FEHash )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEFechaAlta = aP1_FEFechaAlta;
         this.AV10FECabId = aP2_FECabId;
         this.AV11FileName = aP3_FileName;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Using cursor P00RC2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         if ( pr_default.getStatus(0) == 101 )
         {
            pr_default.close(0);
            return ;
         }
         AV12Document = new PdfDocument();
         AV12Document.Options.CompressContentStreams = false;
         AV12Document.Info.Title = "CFE " + P00RC2_A4FEIDDocTipoCFE[0] + " " + StringUtil.RTrim( P00RC2_A5FEIDDocSerie[0]) + " " + P00RC2_A6FEIDDocNro[0];
         S111 ();
         Text(P00RC2_A15FEEMIRznSoc[0], 40, 330, true);
         Text("Tipo CFE: " + P00RC2_A4FEIDDocTipoCFE[0], 380, 175, true);
         AV14y += 18;
         Text("RUC emisor: " + P00RC2_A14FEEMIRUCEmisor[0] + "   Sucursal: " + P00RC2_A20FEEMIEmiSucursal[0], 40, 515, false);
         Text("Serie: " + StringUtil.RTrim( P00RC2_A5FEIDDocSerie[0]) + "   Número: " + P00RC2_A6FEIDDocNro[0], 380, 175, false);
         AV14y += 14;
         Text("Receptor: " + P00RC2_A28FERECRznSocRecep[0] + "   Documento: " + P00RC2_A27FERECDocRecep[0], 40, 515, false);
         AV14y += 14;
         Text("Fecha de emisión: " + context.localUtil.DToC( P00RC2_A7FEIDDocFchEmis[0], 2, "/") + "   Vencimiento: " + context.localUtil.DToC( P00RC2_A13FEIDDocFchVenc[0], 2, "/"), 40, 515, false);
         AV14y += 14;
         Text("Moneda: " + P00RC2_A34FETOTTpoMoneda[0] + "   Tipo de cambio: " + StringUtil.LTrimStr( P00RC2_A35FETOTTpoCambio[0], 18, 3), 40, 515, false);
         AV14y += 24;
         Line("Línea", "Ind.", "Descripción", "Cantidad", "Unidad", "Precio", "Descuento", "Recargo", "Importe", true);
         /* Using cursor P00RC3 */
         pr_default.execute(1, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         while ( (pr_default.getStatus(1) != 101) )
         {
            if ( AV14y > 760 )
            {
               S111 ();
            }
            Line(""+P00RC3_A56DETNroLinDet[0], ""+P00RC3_A59DETIndFact[0], P00RC3_A61DETNomItem[0], StringUtil.LTrimStr( P00RC3_A63DETCantidad[0], 18, 3), P00RC3_A64DETUniMed[0], Amount( P00RC3_A65DETPrecioUnitario[0]), Amount( P00RC3_A67DETDescuentoMonto[0]), Amount( P00RC3_A71DETRecargoMnt[0]), Amount( P00RC3_A78DETMontoItem[0]), false);
            pr_default.readNext(1);
         }
         pr_default.close(1);
         if ( AV14y + 160 > 774 )
         {
            S111 ();
         }
         AV14y += 10;
         Total("No gravado", P00RC2_A36FETOTMntNoGrv[0]);
         Total("Neto IVA tasa mínima", P00RC2_A40FETOTMntNetoIvaTasaMin[0]);
         Total("Neto IVA tasa básica", P00RC2_A41FETOTMntNetoIVATasaBasica[0]);
         Total("IVA tasa mínima", P00RC2_A45FETOTMntIVATasaMin[0]);
         Total("IVA tasa básica", P00RC2_A46FETOTMntIVATasaBasica[0]);
         Total("Total", P00RC2_A48FETOTMntTotal[0]);
         Total("Total retenido", P00RC2_A49FETOTMntTotRetenido[0]);
         Total("Total a pagar", P00RC2_A55FETOTMntPagar[0]);
         AV14y += 10;
         Text("Estado: " + P00RC2_A103FECabEstadoFactura[0], 40, 515, false);
         AV14y += 14;
         Text("Hash: " + P00RC2_A231FEHash[0], 40, 515, false);
         pr_default.close(0);
         Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(AV11FileName)));
         AV12Document.Save(AV11FileName);
      }

      protected void S111( )
      {
         /* 'NEWPAGE' Routine */
         AV13Graphics = XGraphics.FromPdfPage(AV12Document.AddPage());
         AV14y = 40;
      }

      void Text( string text, double x, double width, bool bold, bool right = false )
      {
         AV13Graphics.DrawString(text ?? "", bold ? AV15Bold : AV16Font, XBrushes.Black, new XRect(x, AV14y, width, 14), right ? XStringFormats.TopRight : XStringFormats.TopLeft);
      }

      void Line( string nro, string ind, string nom, string cant, string unidad, string precio, string desc, string rec, string monto, bool bold )
      {
         Text(nro, 40, 30, bold);
         Text(ind, 70, 25, bold);
         Text(nom, 95, 150, bold);
         Text(cant, 245, 50, bold, true);
         Text(unidad, 300, 35, bold);
         Text(precio, 335, 55, bold, true);
         Text(desc, 400, 55, bold, true);
         Text(rec, 460, 40, bold, true);
         Text(monto, 500, 55, bold, true);
         AV14y += 14;
      }

      void Total( string label, decimal value )
      {
         Text(label, 300, 180, false, true);
         Text(Amount( value), 480, 75, true, true);
         AV14y += 14;
      }

      string Amount( decimal value )
      {
         return StringUtil.LTrimStr( value, 18, 2);
      }

      public override void initialize( )
      {
         if ( GlobalFontSettings.FontResolver == null )
         {
            GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
         }
         AV15Bold = new XFont("Arial", 10, XFontStyleEx.Bold, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
         AV16Font = new XFont("Arial", 9, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
         P00RC2_A15FEEMIRznSoc = new string[] {""} ;
         P00RC2_A14FEEMIRUCEmisor = new long[1] ;
         P00RC2_A20FEEMIEmiSucursal = new string[] {""} ;
         P00RC2_A27FERECDocRecep = new string[] {""} ;
         P00RC2_A28FERECRznSocRecep = new string[] {""} ;
         P00RC2_A4FEIDDocTipoCFE = new short[1] ;
         P00RC2_A5FEIDDocSerie = new string[] {""} ;
         P00RC2_A6FEIDDocNro = new int[1] ;
         P00RC2_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P00RC2_A13FEIDDocFchVenc = new DateTime[] {DateTime.MinValue} ;
         P00RC2_A34FETOTTpoMoneda = new string[] {""} ;
         P00RC2_A35FETOTTpoCambio = new decimal[1] ;
         P00RC2_A36FETOTMntNoGrv = new decimal[1] ;
         P00RC2_A40FETOTMntNetoIvaTasaMin = new decimal[1] ;
         P00RC2_A41FETOTMntNetoIVATasaBasica = new decimal[1] ;
         P00RC2_A45FETOTMntIVATasaMin = new decimal[1] ;
         P00RC2_A46FETOTMntIVATasaBasica = new decimal[1] ;
         P00RC2_A48FETOTMntTotal = new decimal[1] ;
         P00RC2_A49FETOTMntTotRetenido = new decimal[1] ;
         P00RC2_A55FETOTMntPagar = new decimal[1] ;
         P00RC2_A103FECabEstadoFactura = new string[] {""} ;
         P00RC2_A231FEHash = new string[] {""} ;
         P00RC3_A56DETNroLinDet = new short[1] ;
         P00RC3_A59DETIndFact = new short[1] ;
         P00RC3_A61DETNomItem = new string[] {""} ;
         P00RC3_A63DETCantidad = new decimal[1] ;
         P00RC3_A64DETUniMed = new string[] {""} ;
         P00RC3_A65DETPrecioUnitario = new decimal[1] ;
         P00RC3_A67DETDescuentoMonto = new decimal[1] ;
         P00RC3_A71DETRecargoMnt = new decimal[1] ;
         P00RC3_A78DETMontoItem = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new rcomprobantecfeinternal__default(),
            new Object[][] {
                new Object[] {
               P00RC2_A15FEEMIRznSoc, P00RC2_A14FEEMIRUCEmisor, P00RC2_A20FEEMIEmiSucursal, P00RC2_A27FERECDocRecep, P00RC2_A28FERECRznSocRecep, P00RC2_A4FEIDDocTipoCFE, P00RC2_A5FEIDDocSerie, P00RC2_A6FEIDDocNro, P00RC2_A7FEIDDocFchEmis, P00RC2_A13FEIDDocFchVenc,
               P00RC2_A34FETOTTpoMoneda, P00RC2_A35FETOTTpoCambio, P00RC2_A36FETOTMntNoGrv, P00RC2_A40FETOTMntNetoIvaTasaMin, P00RC2_A41FETOTMntNetoIVATasaBasica, P00RC2_A45FETOTMntIVATasaMin, P00RC2_A46FETOTMntIVATasaBasica, P00RC2_A48FETOTMntTotal, P00RC2_A49FETOTMntTotRetenido, P00RC2_A55FETOTMntPagar,
               P00RC2_A103FECabEstadoFactura, P00RC2_A231FEHash
               }
               , new Object[] {
               P00RC3_A56DETNroLinDet, P00RC3_A59DETIndFact, P00RC3_A61DETNomItem, P00RC3_A63DETCantidad, P00RC3_A64DETUniMed, P00RC3_A65DETPrecioUnitario, P00RC3_A67DETDescuentoMonto, P00RC3_A71DETRecargoMnt, P00RC3_A78DETMontoItem
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private string AV11FileName ;
      private PdfDocument AV12Document ;
      private XGraphics AV13Graphics ;
      private double AV14y ;
      private XFont AV15Bold ;
      private XFont AV16Font ;
      private string[] P00RC2_A15FEEMIRznSoc ;
      private long[] P00RC2_A14FEEMIRUCEmisor ;
      private string[] P00RC2_A20FEEMIEmiSucursal ;
      private string[] P00RC2_A27FERECDocRecep ;
      private string[] P00RC2_A28FERECRznSocRecep ;
      private short[] P00RC2_A4FEIDDocTipoCFE ;
      private string[] P00RC2_A5FEIDDocSerie ;
      private int[] P00RC2_A6FEIDDocNro ;
      private DateTime[] P00RC2_A7FEIDDocFchEmis ;
      private DateTime[] P00RC2_A13FEIDDocFchVenc ;
      private string[] P00RC2_A34FETOTTpoMoneda ;
      private decimal[] P00RC2_A35FETOTTpoCambio ;
      private decimal[] P00RC2_A36FETOTMntNoGrv ;
      private decimal[] P00RC2_A40FETOTMntNetoIvaTasaMin ;
      private decimal[] P00RC2_A41FETOTMntNetoIVATasaBasica ;
      private decimal[] P00RC2_A45FETOTMntIVATasaMin ;
      private decimal[] P00RC2_A46FETOTMntIVATasaBasica ;
      private decimal[] P00RC2_A48FETOTMntTotal ;
      private decimal[] P00RC2_A49FETOTMntTotRetenido ;
      private decimal[] P00RC2_A55FETOTMntPagar ;
      private string[] P00RC2_A103FECabEstadoFactura ;
      private string[] P00RC2_A231FEHash ;
      private short[] P00RC3_A56DETNroLinDet ;
      private short[] P00RC3_A59DETIndFact ;
      private string[] P00RC3_A61DETNomItem ;
      private decimal[] P00RC3_A63DETCantidad ;
      private string[] P00RC3_A64DETUniMed ;
      private decimal[] P00RC3_A65DETPrecioUnitario ;
      private decimal[] P00RC3_A67DETDescuentoMonto ;
      private decimal[] P00RC3_A71DETRecargoMnt ;
      private decimal[] P00RC3_A78DETMontoItem ;
      private IDataStoreProvider pr_default ;
   }

   public class rcomprobantecfeinternal__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         ParDef[] prmP00RC2 = new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")};
         return new CursorDef[] {
             new CursorDef("P00RC2", "SELECT FEEMIRznSoc, FEEMIRUCEmisor, FEEMIEmiSucursal, FERECDocRecep, FERECRznSocRecep, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFchEmis, FEIDDocFchVenc, FETOTTpoMoneda, FETOTTpoCambio, FETOTMntNoGrv, FETOTMntNetoIvaTasaMin, FETOTMntNetoIVATasaBasica, FETOTMntIVATasaMin, FETOTMntIVATasaBasica, FETOTMntTotal, FETOTMntTotRetenido, FETOTMntPagar, FECabEstadoFactura, FEHash FROM FacturaElectronica WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ?", false, prmP00RC2)
            ,new CursorDef("P00RC3", "SELECT DETNroLinDet, DETIndFact, DETNomItem, DETCantidad, DETUniMed, DETPrecioUnitario, DETDescuentoMonto, DETRecargoMnt, DETMontoItem FROM FacturaElectronicaDetalle WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ? ORDER BY DETNroLinDet", false, prmP00RC2)
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((short[]) buf[5])[0] = rslt.getShort(6);
                  ((string[]) buf[6])[0] = rslt.getString(7);
                  ((int[]) buf[7])[0] = rslt.getInt(8);
                  ((DateTime[]) buf[8])[0] = rslt.getDate(9);
                  ((DateTime[]) buf[9])[0] = rslt.getDate(10);
                  ((string[]) buf[10])[0] = rslt.getString(11);
                  ((decimal[]) buf[11])[0] = rslt.getDecimal(12);
                  ((decimal[]) buf[12])[0] = rslt.getDecimal(13);
                  ((decimal[]) buf[13])[0] = rslt.getDecimal(14);
                  ((decimal[]) buf[14])[0] = rslt.getDecimal(15);
                  ((decimal[]) buf[15])[0] = rslt.getDecimal(16);
                  ((decimal[]) buf[16])[0] = rslt.getDecimal(17);
                  ((decimal[]) buf[17])[0] = rslt.getDecimal(18);
                  ((decimal[]) buf[18])[0] = rslt.getDecimal(19);
                  ((decimal[]) buf[19])[0] = rslt.getDecimal(20);
                  ((string[]) buf[20])[0] = rslt.getString(21);
                  ((string[]) buf[21])[0] = rslt.getVarchar(22);
                  return;
               case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                  ((string[]) buf[4])[0] = rslt.getString(5);
                  ((decimal[]) buf[5])[0] = rslt.getDecimal(6);
                  ((decimal[]) buf[6])[0] = rslt.getDecimal(7);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(8);
                  ((decimal[]) buf[8])[0] = rslt.getDecimal(9);
                  return;
         }
      }
   }
}
