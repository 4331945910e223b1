using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>Writes the invoices of the page's filter to an .xlsx in the web root, one row per
   /// invoice with its VAT figures, credit notes negative.
   /// Returns the file name, or "" and the error message.</summary>
   public class exportwwfacturaiva : GXProcedure
   {
      public exportwwfacturaiva( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref long aP0_empresaID, ref string aP1_FECabEstadoFactura, ref string aP2_FEEmiRznSoc, ref string aP3_FEEstadoEntreEmpresas, ref string aP4_FEFacturaIDUnico, ref DateTime aP5_FEFechaAltafin, ref DateTime aP6_FEFechaAltaIni, ref DateTime aP7_FEFechaResumenIni, ref DateTime aP8_FEFechaResumenFin, ref int aP9_FEIDDocNro, ref string aP10_FEIDDocSerie, ref short aP11_FEIDDocTipoCFE, ref string aP12_FERECDOCRECEP, ref string aP13_FERecRznSocRecep, ref short aP14_SucursalCodDgiSuc, ref long aP15_FECabIdFiltro, ref string aP16_soloConError, ref short aP17_Ferespuestaconfirmada, ref bool aP18_ComprobantesExternos, out string aP19_Filename, out string aP20_ErrorMessage )
      {
         this.AV28empresaID = aP0_empresaID;
         this.AV39FECabEstadoFactura = aP1_FECabEstadoFactura;
         this.AV41FEEmiRznSoc = aP2_FEEmiRznSoc;
         this.AV42FEEstadoEntreEmpresas = aP3_FEEstadoEntreEmpresas;
         this.AV43FEFacturaIDUnico = aP4_FEFacturaIDUnico;
         this.AV44FEFechaAltafin = aP5_FEFechaAltafin;
         this.AV45FEFechaAltaIni = aP6_FEFechaAltaIni;
         this.AV117FEFechaResumenIni = aP7_FEFechaResumenIni;
         this.AV116FEFechaResumenFin = aP8_FEFechaResumenFin;
         this.AV46FEIDDocNro = aP9_FEIDDocNro;
         this.AV47FEIDDocSerie = aP10_FEIDDocSerie;
         this.AV48FEIDDocTipoCFE = aP11_FEIDDocTipoCFE;
         this.AV49FERECDOCRECEP = aP12_FERECDOCRECEP;
         this.AV50FERecRznSocRecep = aP13_FERecRznSocRecep;
         this.AV109SucursalCodDgiSuc = aP14_SucursalCodDgiSuc;
         this.AV40FECabIdFiltro = aP15_FECabIdFiltro;
         this.AV100soloConError = aP16_soloConError;
         this.AV51Ferespuestaconfirmada = aP17_Ferespuestaconfirmada;
         this.AV26ComprobantesExternos = aP18_ComprobantesExternos;
         this.AV53Filename = "" ;
         this.AV37ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP19_Filename=this.AV53Filename;
         aP20_ErrorMessage=this.AV37ErrorMessage;
      }

      void executePrivate( )
      {
         AV53Filename = "ExportWWFacturaIva-" + StringUtil.Trim( StringUtil.Str( (decimal)((int)(NumberUtil.Random( )*10000)), 8, 0)) + ".xlsx";
         AV38ExcelDocument.Open(AV53Filename);
         S111 ();
         if ( returnInSub )
         {
            return;
         }
         AV38ExcelDocument.Clear();
         AV25CellRow = 1;
         AV12Titulos = new string[] {"RUC Emisor", "Razon Social", "Tipo", "Serie", "Numero", "Fecha Emisión", "Moneda", "Tipo Cambio", "Neto Tasa Minima", "IVA Tasa Minima", "Neto Tasa Basica", "IVA Tasa Basica", "Exento", "Total"};
         for ( AV54Column = 1 ; AV54Column <= AV12Titulos.Length ; AV54Column++ )
         {
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54Column, 1, 1).Bold = 1;
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54Column, 1, 1).Text = AV12Titulos[AV54Column-1];
         }
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV117FEFechaResumenIni, AV116FEFechaResumenFin, AV48FEIDDocTipoCFE, AV40FECabIdFiltro, AV46FEIDDocNro, AV47FEIDDocSerie, AV39FECabEstadoFactura, AV42FEEstadoEntreEmpresas, AV43FEFacturaIDUnico, "", AV41FEEmiRznSoc, AV26ComprobantesExternos, AV49FERECDOCRECEP, AV109SucursalCodDgiSuc, AV51Ferespuestaconfirmada, 0 } });
         lV50FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV50FERecRznSocRecep), 150, "%");
         lV41FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV41FEEmiRznSoc), 150, "%");
         /* Using cursor P00C72 */
         pr_default.execute(0, new Object[] {AV28empresaID, AV45FEFechaAltaIni, lV50FERecRznSocRecep, AV26ComprobantesExternos, AV50FERecRznSocRecep, lV50FERecRznSocRecep, AV26ComprobantesExternos, AV50FERecRznSocRecep, AV50FERecRznSocRecep, AV100soloConError, AV100soloConError, AV44FEFechaAltafin, AV117FEFechaResumenIni, AV116FEFechaResumenFin, AV48FEIDDocTipoCFE, AV40FECabIdFiltro, AV46FEIDDocNro, AV47FEIDDocSerie, AV39FECabEstadoFactura, AV42FEEstadoEntreEmpresas, AV43FEFacturaIDUnico, "", lV41FEEmiRznSoc, AV49FERECDOCRECEP, AV49FERECDOCRECEP, AV109SucursalCodDgiSuc});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A4FEIDDocTipoCFE = P00C72_A4FEIDDocTipoCFE[0];
            A34FETOTTpoMoneda = P00C72_A34FETOTTpoMoneda[0];
            A35FETOTTpoCambio = P00C72_A35FETOTTpoCambio[0];
            AV56multiplicador = (short)(((A4FEIDDocTipoCFE%100==2)||(A4FEIDDocTipoCFE%100==12)||(A4FEIDDocTipoCFE%100==22)||(A4FEIDDocTipoCFE%100==32)||(A4FEIDDocTipoCFE%100==42)) ? -1 : 1);
            AV25CellRow = (int)(AV25CellRow+1);
            if ( AV26ComprobantesExternos )
            {
               AV38ExcelDocument.get_Cells(AV25CellRow, 1, 1, 1).Text = StringUtil.Trim( StringUtil.Str( (decimal)(P00C72_A14FEEMIRUCEmisor[0]), 12, 0));
               AV38ExcelDocument.get_Cells(AV25CellRow, 2, 1, 1).Text = P00C72_A15FEEMIRznSoc[0];
            }
            else
            {
               AV38ExcelDocument.get_Cells(AV25CellRow, 1, 1, 1).Text = StringUtil.Trim( P00C72_A27FERECDocRecep[0]);
               AV38ExcelDocument.get_Cells(AV25CellRow, 2, 1, 1).Text = P00C72_A28FERECRznSocRecep[0];
            }
            AV38ExcelDocument.get_Cells(AV25CellRow, 3, 1, 1).Text = (A4FEIDDocTipoCFE/100==1||A4FEIDDocTipoCFE/100==2 ? A4FEIDDocTipoCFE%100 : 0) switch { 11 => "E-Factura", 12 => "Nota Credito E-Factura", 13 => "Nota Debito E-Factura", 1 => "E-Ticket", 2 => "Nota Credito E-Ticket", 3 => "Nota Debito E-Ticket", 81 => "E-Remito", 82 => "E-Resguardo", _ => "Otros" };
            AV38ExcelDocument.get_Cells(AV25CellRow, 4, 1, 1).Text = P00C72_A5FEIDDocSerie[0];
            AV38ExcelDocument.get_Cells(AV25CellRow, 5, 1, 1).Number = P00C72_A6FEIDDocNro[0];
            AV38ExcelDocument.SetDateFormat(context,8,5,0,3,"/",":"," ");
            AV38ExcelDocument.get_Cells(AV25CellRow, 6, 1, 1).Date = DateTimeUtil.ResetTime( P00C72_A7FEIDDocFchEmis[0] );
            AV38ExcelDocument.get_Cells(AV25CellRow, 7, 1, 1).Text = (String.IsNullOrEmpty(StringUtil.RTrim( A34FETOTTpoMoneda)) ? "UYU" : A34FETOTTpoMoneda);
            AV38ExcelDocument.get_Cells(AV25CellRow, 8, 1, 1).Number = (double)(((Convert.ToDecimal(0)==A35FETOTTpoCambio)||(StringUtil.StrCmp(A34FETOTTpoMoneda, "UYU")==0)) ? 1 : A35FETOTTpoCambio);
            AV38ExcelDocument.get_Cells(AV25CellRow, 9, 1, 1).Number = (double)(P00C72_A40FETOTMntNetoIvaTasaMin[0]*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, 10, 1, 1).Number = (double)(P00C72_A45FETOTMntIVATasaMin[0]*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, 11, 1, 1).Number = (double)(P00C72_A41FETOTMntNetoIVATasaBasica[0]*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, 12, 1, 1).Number = (double)(P00C72_A46FETOTMntIVATasaBasica[0]*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, 13, 1, 1).Number = (double)(P00C72_A36FETOTMntNoGrv[0]*AV56multiplicador);
            AV38ExcelDocument.get_Cells(AV25CellRow, 14, 1, 1).Number = (double)(P00C72_A48FETOTMntTotal[0]*AV56multiplicador);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         AV38ExcelDocument.Save();
         S111 ();
         if ( returnInSub )
         {
            return;
         }
         AV38ExcelDocument.Close();
      }

      protected void S111( )
      {
         /* 'PRINTERROR' Routine */
         if ( AV38ExcelDocument.ErrCode != 0 )
         {
            AV53Filename = "";
            AV37ErrorMessage = AV38ExcelDocument.ErrDescription;
            AV38ExcelDocument.Close();
            returnInSub = true;
         }
      }

      public override void initialize( )
      {
         AV38ExcelDocument = new GeneXus.Office.ExcelDocumentI();
         P00C72_A4FEIDDocTipoCFE = new short[1] ;
         P00C72_A14FEEMIRUCEmisor = new long[1] ;
         P00C72_A15FEEMIRznSoc = new string[] {""} ;
         P00C72_A27FERECDocRecep = new string[] {""} ;
         P00C72_A28FERECRznSocRecep = new string[] {""} ;
         P00C72_A5FEIDDocSerie = new string[] {""} ;
         P00C72_A6FEIDDocNro = new int[1] ;
         P00C72_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P00C72_A40FETOTMntNetoIvaTasaMin = new decimal[1] ;
         P00C72_A41FETOTMntNetoIVATasaBasica = new decimal[1] ;
         P00C72_A34FETOTTpoMoneda = new string[] {""} ;
         P00C72_A35FETOTTpoCambio = new decimal[1] ;
         P00C72_A45FETOTMntIVATasaMin = new decimal[1] ;
         P00C72_A46FETOTMntIVATasaBasica = new decimal[1] ;
         P00C72_A36FETOTMntNoGrv = new decimal[1] ;
         P00C72_A48FETOTMntTotal = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new exportwwfacturaiva__default(),
            new Object[][] {
                new Object[] {
               P00C72_A4FEIDDocTipoCFE, P00C72_A14FEEMIRUCEmisor, P00C72_A15FEEMIRznSoc, P00C72_A27FERECDocRecep, P00C72_A28FERECRznSocRecep, P00C72_A5FEIDDocSerie, P00C72_A6FEIDDocNro, P00C72_A7FEIDDocFchEmis, P00C72_A40FETOTMntNetoIvaTasaMin, P00C72_A41FETOTMntNetoIVATasaBasica,
               P00C72_A34FETOTTpoMoneda, P00C72_A35FETOTTpoCambio, P00C72_A45FETOTMntIVATasaMin, P00C72_A46FETOTMntIVATasaBasica, P00C72_A36FETOTMntNoGrv, P00C72_A48FETOTMntTotal
               }
            }
         );
      }

      private int AV25CellRow ;
      private int AV54Column ;
      private short AV48FEIDDocTipoCFE ;
      private short AV109SucursalCodDgiSuc ;
      private short AV51Ferespuestaconfirmada ;
      private short A4FEIDDocTipoCFE ;
      private short AV56multiplicador ;
      private int AV46FEIDDocNro ;
      private long AV28empresaID ;
      private long AV40FECabIdFiltro ;
      private decimal A35FETOTTpoCambio ;
      private string AV39FECabEstadoFactura ;
      private string AV42FEEstadoEntreEmpresas ;
      private string AV100soloConError ;
      private DateTime AV44FEFechaAltafin ;
      private DateTime AV45FEFechaAltaIni ;
      private DateTime AV117FEFechaResumenIni ;
      private DateTime AV116FEFechaResumenFin ;
      private bool AV26ComprobantesExternos ;
      private bool returnInSub ;
      private string AV41FEEmiRznSoc ;
      private string AV43FEFacturaIDUnico ;
      private string AV47FEIDDocSerie ;
      private string AV49FERECDOCRECEP ;
      private string AV50FERecRznSocRecep ;
      private string AV53Filename ;
      private string AV37ErrorMessage ;
      private string lV50FERecRznSocRecep ;
      private string lV41FEEmiRznSoc ;
      private string A34FETOTTpoMoneda ;
      private string[] AV12Titulos ;
      private IDataStoreProvider pr_default ;
      private short[] P00C72_A4FEIDDocTipoCFE ;
      private long[] P00C72_A14FEEMIRUCEmisor ;
      private string[] P00C72_A15FEEMIRznSoc ;
      private string[] P00C72_A27FERECDocRecep ;
      private string[] P00C72_A28FERECRznSocRecep ;
      private string[] P00C72_A5FEIDDocSerie ;
      private int[] P00C72_A6FEIDDocNro ;
      private DateTime[] P00C72_A7FEIDDocFchEmis ;
      private decimal[] P00C72_A40FETOTMntNetoIvaTasaMin ;
      private decimal[] P00C72_A41FETOTMntNetoIVATasaBasica ;
      private string[] P00C72_A34FETOTTpoMoneda ;
      private decimal[] P00C72_A35FETOTTpoCambio ;
      private decimal[] P00C72_A45FETOTMntIVATasaMin ;
      private decimal[] P00C72_A46FETOTMntIVATasaBasica ;
      private decimal[] P00C72_A36FETOTMntNoGrv ;
      private decimal[] P00C72_A48FETOTMntTotal ;
      private GeneXus.Office.ExcelDocumentI AV38ExcelDocument ;
   }

   public class exportwwfacturaiva__default : exportwwfacturaelectronicadetalle__default
   {
      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         return conditional(context, dynConstraints, "SELECT T1.FEIDDocTipoCFE, T1.FEEMIRUCEmisor, T1.FEEMIRznSoc, T1.FERECDocRecep, T1.FERECRznSocRecep, T1.FEIDDocSerie, T1.FEIDDocNro, T1.FEIDDocFchEmis, T1.FETOTMntNetoIvaTasaMin, T1.FETOTMntNetoIVATasaBasica, T1.FETOTTpoMoneda, T1.FETOTTpoCambio, T1.FETOTMntIVATasaMin, T1.FETOTMntIVATasaBasica, T1.FETOTMntNoGrv, T1.FETOTMntTotal FROM FacturaElectronica T1", " ORDER BY T1.EmpresaId, T1.FEIDDocFchEmis, T1.FECabId");
      }

      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00C72", "", false, prmP00C62)
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((short[]) buf[0])[0] = rslt.getShort(1);
         ((long[]) buf[1])[0] = rslt.getLong(2);
         ((string[]) buf[2])[0] = rslt.getVarchar(3);
         ((string[]) buf[3])[0] = rslt.getVarchar(4);
         ((string[]) buf[4])[0] = rslt.getVarchar(5);
         ((string[]) buf[5])[0] = rslt.getString(6);
         ((int[]) buf[6])[0] = rslt.getInt(7);
         ((DateTime[]) buf[7])[0] = rslt.getDate(8);
         ((decimal[]) buf[8])[0] = rslt.getDecimal(9);
         ((decimal[]) buf[9])[0] = rslt.getDecimal(10);
         ((string[]) buf[10])[0] = rslt.getString(11);
         ((decimal[]) buf[11])[0] = rslt.getDecimal(12);
         ((decimal[]) buf[12])[0] = rslt.getDecimal(13);
         ((decimal[]) buf[13])[0] = rslt.getDecimal(14);
         ((decimal[]) buf[14])[0] = rslt.getDecimal(15);
         ((decimal[]) buf[15])[0] = rslt.getDecimal(16);
      }
   }
}
