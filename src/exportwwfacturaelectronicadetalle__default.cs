using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class exportwwfacturaelectronicadetalle__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>The page's grid filter, with the issue date from as the second parameter and
      /// the issue date up to as the twelfth (the order of the exports' execute).</summary>
      protected Object[] conditional_P00C62( IGxContext context ,
                                             DateTime AV117FEFechaResumenIni ,
                                             DateTime AV116FEFechaResumenFin ,
                                             short AV48FEIDDocTipoCFE ,
                                             long AV40FECabIdFiltro ,
                                             int AV46FEIDDocNro ,
                                             string AV47FEIDDocSerie ,
                                             string AV39FECabEstadoFactura ,
                                             string AV42FEEstadoEntreEmpresas ,
                                             string AV43FEFacturaIDUnico ,
                                             string AV8FEAdenda ,
                                             string AV41FEEmiRznSoc ,
                                             bool AV26ComprobantesExternos ,
                                             string AV49FERECDOCRECEP ,
                                             short AV109SucursalCodDgiSuc ,
                                             short AV51Ferespuestaconfirmada ,
                                             long AV142TipoDocumento ,
                                             string select ,
                                             string order )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         short[] GXv_int1 = new short[26];
         sWhereString.Append(" WHERE (T1.EmpresaId = ?) AND (T1.FEIDDocFchEmis >= ?)");
         sWhereString.Append(" AND ((T1.FERECRznSocRecep like '%' || ? AND NOT ? AND TRIM(?) <> '') OR (T1.FEEMIRznSoc like '%' || ? AND ? AND TRIM(?) <> '') OR (TRIM(?) = ''))");
         sWhereString.Append(" AND ((T1.FECabEstadoFactura IN ('ER', 'BS', 'BE') AND ? = 'S') OR (? <> 'S'))");
         sWhereString.Append(" AND (T1.FEIDDocFchEmis <= ?)");
         if ( ! (DateTime.MinValue==AV117FEFechaResumenIni) ) sWhereString.Append(" AND (T1.FECabFechaResumen >= ?)"); else GXv_int1[12] = 1;
         if ( ! (DateTime.MinValue==AV116FEFechaResumenFin) ) sWhereString.Append(" AND (T1.FECabFechaResumen <= ?)"); else GXv_int1[13] = 1;
         if ( ! (0==AV48FEIDDocTipoCFE) ) sWhereString.Append(" AND (T1.FEIDDocTipoCFE = ?)"); else GXv_int1[14] = 1;
         if ( ! (0==AV40FECabIdFiltro) ) sWhereString.Append(" AND (T1.FECabId = ?)"); else GXv_int1[15] = 1;
         if ( ! (0==AV46FEIDDocNro) ) sWhereString.Append(" AND (T1.FEIDDocNro = ?)"); else GXv_int1[16] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV47FEIDDocSerie)) ) sWhereString.Append(" AND (T1.FEIDDocSerie = ?)"); else GXv_int1[17] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39FECabEstadoFactura)) ) sWhereString.Append(" AND (T1.FECabEstadoFactura = ?)"); else GXv_int1[18] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV42FEEstadoEntreEmpresas)) ) sWhereString.Append(" AND (T1.FEEstadoEntreEmpresas = ?)"); else GXv_int1[19] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43FEFacturaIDUnico)) ) sWhereString.Append(" AND (T1.FEFacturaIdUnico = ?)"); else GXv_int1[20] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8FEAdenda)) ) sWhereString.Append(" AND (T1.FEAdenda like ?)"); else GXv_int1[21] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV41FEEmiRznSoc)) ) sWhereString.Append(" AND (T1.FEEMIRznSoc like ?)"); else GXv_int1[22] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV49FERECDOCRECEP)) && ! AV26ComprobantesExternos ) sWhereString.Append(" AND (T1.FERECDocRecep = ?)"); else GXv_int1[23] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV49FERECDOCRECEP)) && AV26ComprobantesExternos ) sWhereString.Append(" AND (CAST(T1.FEEMIRUCEmisor AS varchar) = ?)"); else GXv_int1[24] = 1;
         if ( ! (0==AV109SucursalCodDgiSuc) ) sWhereString.Append(" AND (T1.FEEMICdgDGISucur = ?)"); else GXv_int1[25] = 1;
         sWhereString.Append(AV26ComprobantesExternos ? " AND (T1.FEFacturaEsExterna = 1)" : " AND (COALESCE(T1.FEFacturaEsExterna, 0) = 0)");
         if ( AV26ComprobantesExternos && AV51Ferespuestaconfirmada == 1 ) sWhereString.Append(" AND (T1.FERespuestaConfirmada = TRUE)");
         else if ( AV26ComprobantesExternos && AV51Ferespuestaconfirmada == 2 ) sWhereString.Append(" AND (COALESCE(T1.FERespuestaConfirmada, FALSE) = FALSE)");
         if ( AV142TipoDocumento == 1 ) sWhereString.Append(" AND (T1.FEIDDOCIndCobPropia = 1)");
         else if ( AV142TipoDocumento == 2 ) sWhereString.Append(" AND (T1.FEIDDOCIndPagCta3ros = 1)");
         else sWhereString.Append(" AND (COALESCE(T1.FEIDDOCIndCobPropia, 0) <> 1) AND (COALESCE(T1.FEIDDOCIndPagCta3ros, 0) <> 1)");
         return new Object[] {select + sWhereString.ToString() + order, GXv_int1} ;
      }

      protected Object[] conditional( IGxContext context , Object[] dynConstraints , string select , string order )
      {
         return conditional_P00C62(context, (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (short)dynConstraints[2] , (long)dynConstraints[3] , (int)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (string)dynConstraints[9] , (string)dynConstraints[10] , (bool)dynConstraints[11] , (string)dynConstraints[12] , (short)dynConstraints[13] , (short)dynConstraints[14] , Convert.ToInt64(dynConstraints[15]) , select, order);
      }

      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         return conditional(context, dynConstraints, "SELECT T1.EmpresaId, T2.DETNroLinDet, T1.FECabId, T1.FEFechaAlta, T1.FEEMIRUCEmisor, T1.FEIDDocNro, T1.FEIDDocSerie, T1.FEIDDocTipoCFE, T1.FEIDDOCIndPagCta3ros, T1.FEIDDOCIndCobPropia, T1.FERespuestaConfirmada, T1.FEEMICdgDGISucur, T1.FEFacturaEsExterna, T1.FERECDocRecep, T1.FERECRznSocRecep, T1.FEEMIRznSoc, T1.FEAdenda, T1.FEFacturaIdUnico, T1.FEEstadoEntreEmpresas, T1.FECabEstadoFactura, T1.FECabFechaResumen, T1.FEIDDocFchEmis, T1.FEIDDOCSecProf, T1.FEIDDocFmaPago, T1.FETOTTpoMoneda, T1.FETOTTpoCambio, T2.DETNomItem, T2.DETDscItem, T2.DETIndFact, T2.DETCantidad, T2.DETUniMed, T2.DETPrecioUnitario, T2.DETDescuentoMonto, T2.DETRecargoMnt, T1.FEIDDocMntBruto, T1.FETOTIVATasaMin, T2.DETMontoItem, T1.FETOTIVATasaBasica FROM (FacturaElectronicaDetalle T2 INNER JOIN FacturaElectronica T1 ON T1.EmpresaId = T2.EmpresaId AND T1.FEFechaAlta = T2.FEFechaAlta AND T1.FECabId = T2.FECabId)", " ORDER BY T1.EmpresaId, T1.FEIDDocFchEmis, T1.FECabId, T2.DETNroLinDet");
      }

      /// <summary>The cursors' parameters: the execute order of the exports.</summary>
      protected ParDef[] prmP00C62 = new ParDef[] {new ParDef("AV28empresaID"), new ParDef("AV45FEFechaAltaIni"), new ParDef("lV50FERecRznSocRecep"), new ParDef("AV26ComprobantesExternos"), new ParDef("AV50FERecRznSocRecep"), new ParDef("lV50FERecRznSocRecep"), new ParDef("AV26ComprobantesExternos"), new ParDef("AV50FERecRznSocRecep"), new ParDef("AV50FERecRznSocRecep"), new ParDef("AV100soloConError"), new ParDef("AV100soloConError"), new ParDef("AV44FEFechaAltafin"), new ParDef("AV117FEFechaResumenIni"), new ParDef("AV116FEFechaResumenFin"), new ParDef("AV48FEIDDocTipoCFE"), new ParDef("AV40FECabIdFiltro"), new ParDef("AV46FEIDDocNro"), new ParDef("AV47FEIDDocSerie"), new ParDef("AV39FECabEstadoFactura"), new ParDef("AV42FEEstadoEntreEmpresas"), new ParDef("AV43FEFacturaIDUnico"), new ParDef("lV8FEAdenda"), new ParDef("lV41FEEmiRznSoc"), new ParDef("AV49FERECDOCRECEP"), new ParDef("AV49FERECDOCRECEP"), new ParDef("AV109SucursalCodDgiSuc")};

      public override CursorDef[] getCursors( )
      {
         return new CursorDef[] {
             new CursorDef("P00C62", "", false, prmP00C62)
            ,new CursorDef("P00C63", "SELECT CFERecTipoCFE, CFERecSerie, CFERecNro, CFERecRUCEmisor, EmpresaId FROM CFERec WHERE EmpresaId = ? AND CFERecTipoCFE = ? AND CFERecSerie = ? AND CFERecNro = ? AND CFERecRUCEmisor = ? ORDER BY CFERecId LIMIT 1", false, new ParDef[] {new ParDef("AV28empresaID"), new ParDef("A4FEIDDocTipoCFE", true), new ParDef("A5FEIDDocSerie", true), new ParDef("A6FEIDDocNro", true), new ParDef("A14FEEMIRUCEmisor", true)})
            ,new CursorDef("P00C64", "SELECT EmpresaId, FEFechaAlta, FECabId, DETNroLinDet, DETCod, DETCodItemId FROM FacturaElectronicaDetalleCod WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ? AND DETNroLinDet = ? ORDER BY DETCodItemId", false, new ParDef[] {new ParDef("A1EmpresaId"), new ParDef("A2FEFechaAlta"), new ParDef("A3FECabId"), new ParDef("A56DETNroLinDet")})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((DateTime[]) buf[3])[0] = rslt.getDate(4);
                  ((long[]) buf[4])[0] = rslt.getLong(5);
                  ((bool[]) buf[5])[0] = rslt.wasNull(5);
                  ((int[]) buf[6])[0] = rslt.getInt(6);
                  ((bool[]) buf[7])[0] = rslt.wasNull(6);
                  ((string[]) buf[8])[0] = rslt.getString(7);
                  ((bool[]) buf[9])[0] = rslt.wasNull(7);
                  ((short[]) buf[10])[0] = rslt.getShort(8);
                  ((bool[]) buf[11])[0] = rslt.wasNull(8);
                  ((short[]) buf[12])[0] = rslt.getShort(9);
                  ((bool[]) buf[13])[0] = rslt.wasNull(9);
                  ((short[]) buf[14])[0] = rslt.getShort(10);
                  ((bool[]) buf[15])[0] = rslt.wasNull(10);
                  ((bool[]) buf[16])[0] = rslt.getBool(11);
                  ((bool[]) buf[17])[0] = rslt.wasNull(11);
                  ((short[]) buf[18])[0] = rslt.getShort(12);
                  ((bool[]) buf[19])[0] = rslt.wasNull(12);
                  ((short[]) buf[20])[0] = rslt.getShort(13);
                  ((bool[]) buf[21])[0] = rslt.wasNull(13);
                  ((string[]) buf[22])[0] = rslt.getVarchar(14);
                  ((bool[]) buf[23])[0] = rslt.wasNull(14);
                  ((string[]) buf[24])[0] = rslt.getVarchar(15);
                  ((bool[]) buf[25])[0] = rslt.wasNull(15);
                  ((string[]) buf[26])[0] = rslt.getVarchar(16);
                  ((bool[]) buf[27])[0] = rslt.wasNull(16);
                  ((string[]) buf[28])[0] = rslt.getVarchar(17);
                  ((bool[]) buf[29])[0] = rslt.wasNull(17);
                  ((string[]) buf[30])[0] = rslt.getVarchar(18);
                  ((bool[]) buf[31])[0] = rslt.wasNull(18);
                  ((string[]) buf[32])[0] = rslt.getString(19);
                  ((bool[]) buf[33])[0] = rslt.wasNull(19);
                  ((string[]) buf[34])[0] = rslt.getString(20);
                  ((bool[]) buf[35])[0] = rslt.wasNull(20);
                  ((DateTime[]) buf[36])[0] = rslt.getDate(21);
                  ((bool[]) buf[37])[0] = rslt.wasNull(21);
                  ((DateTime[]) buf[38])[0] = rslt.getDate(22);
                  ((bool[]) buf[39])[0] = rslt.wasNull(22);
                  ((short[]) buf[40])[0] = rslt.getShort(23);
                  ((bool[]) buf[41])[0] = rslt.wasNull(23);
                  ((short[]) buf[42])[0] = rslt.getShort(24);
                  ((bool[]) buf[43])[0] = rslt.wasNull(24);
                  ((string[]) buf[44])[0] = rslt.getString(25);
                  ((bool[]) buf[45])[0] = rslt.wasNull(25);
                  ((decimal[]) buf[46])[0] = rslt.getDecimal(26);
                  ((bool[]) buf[47])[0] = rslt.wasNull(26);
                  ((string[]) buf[48])[0] = rslt.getVarchar(27);
                  ((bool[]) buf[49])[0] = rslt.wasNull(27);
                  ((string[]) buf[50])[0] = rslt.getVarchar(28);
                  ((bool[]) buf[51])[0] = rslt.wasNull(28);
                  ((short[]) buf[52])[0] = rslt.getShort(29);
                  ((bool[]) buf[53])[0] = rslt.wasNull(29);
                  ((decimal[]) buf[54])[0] = rslt.getDecimal(30);
                  ((bool[]) buf[55])[0] = rslt.wasNull(30);
                  ((string[]) buf[56])[0] = rslt.getString(31);
                  ((bool[]) buf[57])[0] = rslt.wasNull(31);
                  ((decimal[]) buf[58])[0] = rslt.getDecimal(32);
                  ((bool[]) buf[59])[0] = rslt.wasNull(32);
                  ((decimal[]) buf[60])[0] = rslt.getDecimal(33);
                  ((bool[]) buf[61])[0] = rslt.wasNull(33);
                  ((decimal[]) buf[62])[0] = rslt.getDecimal(34);
                  ((bool[]) buf[63])[0] = rslt.wasNull(34);
                  ((short[]) buf[64])[0] = rslt.getShort(35);
                  ((bool[]) buf[65])[0] = rslt.wasNull(35);
                  ((decimal[]) buf[66])[0] = rslt.getDecimal(36);
                  ((bool[]) buf[67])[0] = rslt.wasNull(36);
                  ((decimal[]) buf[68])[0] = rslt.getDecimal(37);
                  ((bool[]) buf[69])[0] = rslt.wasNull(37);
                  ((decimal[]) buf[70])[0] = rslt.getDecimal(38);
                  ((bool[]) buf[71])[0] = rslt.wasNull(38);
                  return;
               case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((long[]) buf[4])[0] = rslt.getLong(5);
                  return;
               case 2 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getDate(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((short[]) buf[3])[0] = rslt.getShort(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[5])[0] = rslt.wasNull(5);
                  ((short[]) buf[6])[0] = rslt.getShort(6);
                  return;
         }
      }
   }
}
