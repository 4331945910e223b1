using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>An own invoice: its data, lines, totals, state and error.</summary>
   public class consultacomprobantesession : GXHttpHandler
   {
      public override void webExecute( )
      {
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9FEFechaAlta = DateTimeUtil.ParseDateParm( GetNextPar( ));
         AV10FECabId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV11FEHash = GetNextPar( );
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new isauthorized(context ).execute(  "ConsultaComprobanteSession", out  AV12IsAuthorized) ;
         if ( ! AV12IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode("ConsultaComprobanteSession");
            return ;
         }
         new loadcontext(context ).execute( out  AV13Context) ;
         /* Using cursor P00DL2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId, AV13Context.gxTpr_Empresaid, StringUtil.RTrim( AV11FEHash)});
         if ( pr_default.getStatus(0) == 101 )
         {
            context.WriteHtmlText( "<html><body><p>No existe el comprobante.</p></body></html>") ;
            pr_default.close(0);
            return ;
         }
         context.WriteHtmlText( "<html><head><title>Comprobante</title></head><body><h1>Comprobante "+P00DL2_A4FEIDDocTipoCFE[0]+" "+GxWebStd.Enc(P00DL2_A5FEIDDocSerie[0])+" "+P00DL2_A6FEIDDocNro[0]+"</h1><table id=\"CABEZAL\">"
            +"<tr><th>Id</th><td>"+AV10FECabId+"</td></tr><tr><th>Id único</th><td>"+GxWebStd.Enc(P00DL2_A321FEFacturaIdUnico[0])+"</td></tr><tr><th>Fecha de emisión</th><td>"+context.localUtil.DToC( P00DL2_A7FEIDDocFchEmis[0], 2, "/")+"</td></tr>"
            +"<tr><th>Emisor</th><td>"+P00DL2_A14FEEMIRUCEmisor[0]+" "+GxWebStd.Enc(P00DL2_A15FEEMIRznSoc[0])+"</td></tr><tr><th>Receptor</th><td>"+GxWebStd.Enc(P00DL2_A27FERECDocRecep[0])+" "+GxWebStd.Enc(P00DL2_A28FERECRznSocRecep[0])+"</td></tr>"
            +"<tr><th>Estado</th><td id=\"ESTADO\">"+GxWebStd.Enc(P00DL2_A103FECabEstadoFactura[0])+"</td></tr><tr><th>Estado entre empresas</th><td>"+GxWebStd.Enc(P00DL2_A232FEEstadoEntreEmpresas[0])+"</td></tr><tr><th>Error</th><td id=\"ERROR\">"+GxWebStd.Enc(P00DL2_A154FEError[0])+"</td></tr></table>"
            +"<h2>Líneas</h2><table id=\"LINEAS\"><tr><th>Nº</th><th>Ind.</th><th>Item</th><th>Cantidad</th><th>Unidad</th><th>Precio</th><th>Descuento</th><th>Recargo</th><th>Monto</th></tr>") ;
         /* Using cursor P00DL3 */
         pr_default.execute(1, new Object[] {AV13Context.gxTpr_Empresaid, AV9FEFechaAlta, AV10FECabId});
         while ( (pr_default.getStatus(1) != 101) )
         {
            context.WriteHtmlText( "<tr><td>"+P00DL3_A56DETNroLinDet[0]+"</td><td>"+P00DL3_A59DETIndFact[0]+"</td><td>"+GxWebStd.Enc(P00DL3_A61DETNomItem[0])+"</td><td>"+StringUtil.LTrimStr( P00DL3_A63DETCantidad[0], 18, 3)+"</td><td>"+GxWebStd.Enc(P00DL3_A64DETUniMed[0])+"</td><td>"+StringUtil.LTrimStr( P00DL3_A65DETPrecioUnitario[0], 18, 2)+"</td><td>"+StringUtil.LTrimStr( P00DL3_A67DETDescuentoMonto[0], 18, 2)+"</td><td>"+StringUtil.LTrimStr( P00DL3_A71DETRecargoMnt[0], 18, 2)+"</td><td>"+StringUtil.LTrimStr( P00DL3_A78DETMontoItem[0], 18, 2)+"</td></tr>") ;
            pr_default.readNext(1);
         }
         pr_default.close(1);
         context.WriteHtmlText( "</table><h2>Totales</h2><table id=\"TOTALES\"><tr><th>Moneda</th><td>"+GxWebStd.Enc(P00DL2_A34FETOTTpoMoneda[0])+"</td></tr><tr><th>No gravado</th><td>"+StringUtil.LTrimStr( P00DL2_A36FETOTMntNoGrv[0], 18, 2)+"</td></tr>"
            +"<tr><th>Neto IVA tasa mínima</th><td>"+StringUtil.LTrimStr( P00DL2_A40FETOTMntNetoIvaTasaMin[0], 18, 2)+"</td></tr><tr><th>Neto IVA tasa básica</th><td>"+StringUtil.LTrimStr( P00DL2_A41FETOTMntNetoIVATasaBasica[0], 18, 2)+"</td></tr>"
            +"<tr><th>IVA tasa mínima</th><td>"+StringUtil.LTrimStr( P00DL2_A45FETOTMntIVATasaMin[0], 18, 2)+"</td></tr><tr><th>IVA tasa básica</th><td>"+StringUtil.LTrimStr( P00DL2_A46FETOTMntIVATasaBasica[0], 18, 2)+"</td></tr>"
            +"<tr><th>Total</th><td id=\"TOTAL\">"+StringUtil.LTrimStr( P00DL2_A48FETOTMntTotal[0], 18, 2)+"</td></tr><tr><th>Retenido</th><td>"+StringUtil.LTrimStr( P00DL2_A49FETOTMntTotRetenido[0], 18, 2)+"</td></tr><tr><th>A pagar</th><td>"+StringUtil.LTrimStr( P00DL2_A55FETOTMntPagar[0], 18, 2)+"</td></tr></table></body></html>") ;
         pr_default.close(0);
      }

      public override void initialize( )
      {
         P00DL2_A4FEIDDocTipoCFE = new short[1] ;
         P00DL2_A5FEIDDocSerie = new string[] {""} ;
         P00DL2_A6FEIDDocNro = new int[1] ;
         P00DL2_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P00DL2_A321FEFacturaIdUnico = new string[] {""} ;
         P00DL2_A14FEEMIRUCEmisor = new long[1] ;
         P00DL2_A15FEEMIRznSoc = new string[] {""} ;
         P00DL2_A27FERECDocRecep = new string[] {""} ;
         P00DL2_A28FERECRznSocRecep = new string[] {""} ;
         P00DL2_A103FECabEstadoFactura = new string[] {""} ;
         P00DL2_A232FEEstadoEntreEmpresas = new string[] {""} ;
         P00DL2_A154FEError = new string[] {""} ;
         P00DL2_A34FETOTTpoMoneda = new string[] {""} ;
         P00DL2_A36FETOTMntNoGrv = new decimal[1] ;
         P00DL2_A40FETOTMntNetoIvaTasaMin = new decimal[1] ;
         P00DL2_A41FETOTMntNetoIVATasaBasica = new decimal[1] ;
         P00DL2_A45FETOTMntIVATasaMin = new decimal[1] ;
         P00DL2_A46FETOTMntIVATasaBasica = new decimal[1] ;
         P00DL2_A48FETOTMntTotal = new decimal[1] ;
         P00DL2_A49FETOTMntTotRetenido = new decimal[1] ;
         P00DL2_A55FETOTMntPagar = new decimal[1] ;
         P00DL3_A56DETNroLinDet = new short[1] ;
         P00DL3_A59DETIndFact = new short[1] ;
         P00DL3_A61DETNomItem = new string[] {""} ;
         P00DL3_A63DETCantidad = new decimal[1] ;
         P00DL3_A64DETUniMed = new string[] {""} ;
         P00DL3_A65DETPrecioUnitario = new decimal[1] ;
         P00DL3_A67DETDescuentoMonto = new decimal[1] ;
         P00DL3_A71DETRecargoMnt = new decimal[1] ;
         P00DL3_A78DETMontoItem = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new consultacomprobantesession__default(),
            new Object[][] {
                new Object[] {
               P00DL2_A4FEIDDocTipoCFE, P00DL2_A5FEIDDocSerie, P00DL2_A6FEIDDocNro, P00DL2_A7FEIDDocFchEmis, P00DL2_A321FEFacturaIdUnico, P00DL2_A14FEEMIRUCEmisor, P00DL2_A15FEEMIRznSoc, P00DL2_A27FERECDocRecep, P00DL2_A28FERECRznSocRecep, P00DL2_A103FECabEstadoFactura,
               P00DL2_A232FEEstadoEntreEmpresas, P00DL2_A154FEError, P00DL2_A34FETOTTpoMoneda, P00DL2_A36FETOTMntNoGrv, P00DL2_A40FETOTMntNetoIvaTasaMin, P00DL2_A41FETOTMntNetoIVATasaBasica, P00DL2_A45FETOTMntIVATasaMin, P00DL2_A46FETOTMntIVATasaBasica, P00DL2_A48FETOTMntTotal, P00DL2_A49FETOTMntTotRetenido,
               P00DL2_A55FETOTMntPagar
               }
               , new Object[] {
               P00DL3_A56DETNroLinDet, P00DL3_A59DETIndFact, P00DL3_A61DETNomItem, P00DL3_A63DETCantidad, P00DL3_A64DETUniMed, P00DL3_A65DETPrecioUnitario, P00DL3_A67DETDescuentoMonto, P00DL3_A71DETRecargoMnt, P00DL3_A78DETMontoItem
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private string AV11FEHash ;
      private bool AV12IsAuthorized ;
      private SdtContext AV13Context ;
      private short[] P00DL2_A4FEIDDocTipoCFE ;
      private string[] P00DL2_A5FEIDDocSerie ;
      private int[] P00DL2_A6FEIDDocNro ;
      private DateTime[] P00DL2_A7FEIDDocFchEmis ;
      private string[] P00DL2_A321FEFacturaIdUnico ;
      private long[] P00DL2_A14FEEMIRUCEmisor ;
      private string[] P00DL2_A15FEEMIRznSoc ;
      private string[] P00DL2_A27FERECDocRecep ;
      private string[] P00DL2_A28FERECRznSocRecep ;
      private string[] P00DL2_A103FECabEstadoFactura ;
      private string[] P00DL2_A232FEEstadoEntreEmpresas ;
      private string[] P00DL2_A154FEError ;
      private string[] P00DL2_A34FETOTTpoMoneda ;
      private decimal[] P00DL2_A36FETOTMntNoGrv ;
      private decimal[] P00DL2_A40FETOTMntNetoIvaTasaMin ;
      private decimal[] P00DL2_A41FETOTMntNetoIVATasaBasica ;
      private decimal[] P00DL2_A45FETOTMntIVATasaMin ;
      private decimal[] P00DL2_A46FETOTMntIVATasaBasica ;
      private decimal[] P00DL2_A48FETOTMntTotal ;
      private decimal[] P00DL2_A49FETOTMntTotRetenido ;
      private decimal[] P00DL2_A55FETOTMntPagar ;
      private short[] P00DL3_A56DETNroLinDet ;
      private short[] P00DL3_A59DETIndFact ;
      private string[] P00DL3_A61DETNomItem ;
      private decimal[] P00DL3_A63DETCantidad ;
      private string[] P00DL3_A64DETUniMed ;
      private decimal[] P00DL3_A65DETPrecioUnitario ;
      private decimal[] P00DL3_A67DETDescuentoMonto ;
      private decimal[] P00DL3_A71DETRecargoMnt ;
      private decimal[] P00DL3_A78DETMontoItem ;
      private IDataStoreProvider pr_default ;
   }

   public class consultacomprobantesession__default : DataStoreHelperBase, IDataStoreHelper
   {
      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00DL2", "SELECT FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFchEmis, FEFacturaIdUnico, FEEMIRUCEmisor, FEEMIRznSoc, FERECDocRecep, FERECRznSocRecep, FECabEstadoFactura, FEEstadoEntreEmpresas, FEError, FETOTTpoMoneda, FETOTMntNoGrv, FETOTMntNetoIvaTasaMin, FETOTMntNetoIVATasaBasica, FETOTMntIVATasaMin, FETOTMntIVATasaBasica, FETOTMntTotal, FETOTMntTotRetenido, FETOTMntPagar FROM FacturaElectronica WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ? and EmpresaId = ? and COALESCE(FEHash, '') = ?", false, new ParDef[] {new ParDef("AV8EmpresaId"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId"), new ParDef("AV13Context__Empresaid"), new ParDef("AV11FEHash")})
            ,new CursorDef("P00DL3", "SELECT DETNroLinDet, DETIndFact, DETNomItem, DETCantidad, DETUniMed, DETPrecioUnitario, DETDescuentoMonto, DETRecargoMnt, DETMontoItem FROM FacturaElectronicaDetalle WHERE EmpresaId = ? and FEFechaAlta = ? and FECabId = ? ORDER BY DETNroLinDet", false, new ParDef[] {new ParDef("AV13Context__Empresaid"), new ParDef("AV9FEFechaAlta"), new ParDef("AV10FECabId")})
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
                  ((string[]) buf[1])[0] = rslt.getString(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((DateTime[]) buf[3])[0] = rslt.getDate(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((long[]) buf[5])[0] = rslt.getLong(6);
                  ((string[]) buf[6])[0] = rslt.getVarchar(7);
                  ((string[]) buf[7])[0] = rslt.getVarchar(8);
                  ((string[]) buf[8])[0] = rslt.getVarchar(9);
                  ((string[]) buf[9])[0] = rslt.getString(10);
                  ((string[]) buf[10])[0] = rslt.getString(11);
                  ((string[]) buf[11])[0] = rslt.getVarchar(12);
                  ((string[]) buf[12])[0] = rslt.getString(13);
                  ((decimal[]) buf[13])[0] = rslt.getDecimal(14);
                  ((decimal[]) buf[14])[0] = rslt.getDecimal(15);
                  ((decimal[]) buf[15])[0] = rslt.getDecimal(16);
                  ((decimal[]) buf[16])[0] = rslt.getDecimal(17);
                  ((decimal[]) buf[17])[0] = rslt.getDecimal(18);
                  ((decimal[]) buf[18])[0] = rslt.getDecimal(19);
                  ((decimal[]) buf[19])[0] = rslt.getDecimal(20);
                  ((decimal[]) buf[20])[0] = rslt.getDecimal(21);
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
