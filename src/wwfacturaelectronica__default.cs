using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class wwfacturaelectronica__default : DataStoreHelperBase, IDataStoreHelper
   {
      const string H001F3Cols = "T1.FEIDDocFchEmis, T1.FECabFechaResumen, T1.FECabEstadoFactura, T1.FEFacturaIdUnico, T1.FEAdenda, T1.FEEMIRznSoc, T1.FERECRznSocRecep, T1.FERECDocRecep, T1.FEEMICdgDGISucur, T1.FERespuestaConfirmada, T1.FEIDDOCIndCobPropia, T1.FEIDDOCIndPagCta3ros, T1.FEEstadoEntreEmpresas, T1.FEFacturaEsExterna, T1.FECabId, T1.FEFechaAlta, T1.FETOTMntTotRetenido, T1.FETOTMntPagar, T1.FETOTMntTotal, T1.FEEMIRUCEmisor, T1.FEIDDocNro, T1.FEIDDocSerie, T1.FEIDDocTipoCFE, T1.EmpresaId, T1.FECompSolucionado, T2.SobreConsultaFechaHora, T1.FECabSuperaTope, T1.SobreEEId, T1.SobreId, T1.FECabAptaResumen, T1.FETOTTpoMoneda, T1.FEError, T1.FEFacturaEnUso, T1.FEHash";

      /// <summary>The grid's WHERE: the fixed conditions in the order of the execute parameters
      /// (company, issue date up to, receiver or issuer name by mode, only with error, issue date
      /// from), then each filter only when it is set. Returns the SQL and the parameters it skips.</summary>
      protected Object[] conditional_H001F3( IGxContext context ,
                                             DateTime AV99FEFechaResumenIni ,
                                             DateTime AV100FEFechaResumenFin ,
                                             short AV14FEIDDocTipoCFE ,
                                             long AV80FECabIdFiltro ,
                                             int AV16FEIDDocNro ,
                                             string AV17FEIDDocSerie ,
                                             string AV18FECabEstadoFactura ,
                                             string AV57FEEstadoEntreEmpresas ,
                                             string AV58FEFacturaIDUnico ,
                                             string AV91FEAdenda ,
                                             string AV79FEEmiRznSoc ,
                                             bool AV32ComprobantesExternos ,
                                             string AV78FERECDOCRECEP ,
                                             short AV42SucursalCodDgiSuc ,
                                             short AV56FERespuestaConfirmada ,
                                             short AV106TipoDocumento ,
                                             string select ,
                                             string order )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         short[] GXv_int1 = new short[26];
         sWhereString.Append(" WHERE (T1.EmpresaId = ?) AND (T1.FEIDDocFchEmis <= ?)");
         sWhereString.Append(" AND ((T1.FERECRznSocRecep like '%' || ? AND NOT ? AND TRIM(?) <> '') OR (T1.FEEMIRznSoc like '%' || ? AND ? AND TRIM(?) <> '') OR (TRIM(?) = ''))");
         sWhereString.Append(" AND ((T1.FECabEstadoFactura IN ('ER', 'BS', 'BE') AND ? = 'S') OR (? <> 'S'))");
         sWhereString.Append(" AND (T1.FEIDDocFchEmis >= ?)");
         if ( ! (DateTime.MinValue==AV99FEFechaResumenIni) ) sWhereString.Append(" AND (T1.FECabFechaResumen >= ?)"); else GXv_int1[12] = 1;
         if ( ! (DateTime.MinValue==AV100FEFechaResumenFin) ) sWhereString.Append(" AND (T1.FECabFechaResumen <= ?)"); else GXv_int1[13] = 1;
         if ( ! (0==AV14FEIDDocTipoCFE) ) sWhereString.Append(" AND (T1.FEIDDocTipoCFE = ?)"); else GXv_int1[14] = 1;
         if ( ! (0==AV80FECabIdFiltro) ) sWhereString.Append(" AND (T1.FECabId = ?)"); else GXv_int1[15] = 1;
         if ( ! (0==AV16FEIDDocNro) ) sWhereString.Append(" AND (T1.FEIDDocNro = ?)"); else GXv_int1[16] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17FEIDDocSerie)) ) sWhereString.Append(" AND (T1.FEIDDocSerie = ?)"); else GXv_int1[17] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18FECabEstadoFactura)) ) sWhereString.Append(" AND (T1.FECabEstadoFactura = ?)"); else GXv_int1[18] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV57FEEstadoEntreEmpresas)) ) sWhereString.Append(" AND (T1.FEEstadoEntreEmpresas = ?)"); else GXv_int1[19] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV58FEFacturaIDUnico)) ) sWhereString.Append(" AND (T1.FEFacturaIdUnico = ?)"); else GXv_int1[20] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV91FEAdenda)) ) sWhereString.Append(" AND (T1.FEAdenda like ?)"); else GXv_int1[21] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV79FEEmiRznSoc)) ) sWhereString.Append(" AND (T1.FEEMIRznSoc like ?)"); else GXv_int1[22] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV78FERECDOCRECEP)) && ! AV32ComprobantesExternos ) sWhereString.Append(" AND (T1.FERECDocRecep = ?)"); else GXv_int1[23] = 1;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV78FERECDOCRECEP)) && AV32ComprobantesExternos ) sWhereString.Append(" AND (CAST(T1.FEEMIRUCEmisor AS varchar) = ?)"); else GXv_int1[24] = 1;
         if ( ! (0==AV42SucursalCodDgiSuc) ) sWhereString.Append(" AND (T1.FEEMICdgDGISucur = ?)"); else GXv_int1[25] = 1;
         sWhereString.Append(AV32ComprobantesExternos ? " AND (T1.FEFacturaEsExterna = 1)" : " AND (COALESCE(T1.FEFacturaEsExterna, 0) = 0)");
         if ( AV32ComprobantesExternos && AV56FERespuestaConfirmada == 1 ) sWhereString.Append(" AND (T1.FERespuestaConfirmada = TRUE)");
         else if ( AV32ComprobantesExternos && AV56FERespuestaConfirmada == 2 ) sWhereString.Append(" AND (COALESCE(T1.FERespuestaConfirmada, FALSE) = FALSE)");
         if ( AV106TipoDocumento == 1 ) sWhereString.Append(" AND (T1.FEIDDOCIndCobPropia = 1)");
         else if ( AV106TipoDocumento == 2 ) sWhereString.Append(" AND (T1.FEIDDOCIndPagCta3ros = 1)");
         else sWhereString.Append(" AND (COALESCE(T1.FEIDDOCIndCobPropia, 0) <> 1) AND (COALESCE(T1.FEIDDOCIndPagCta3ros, 0) <> 1)");
         return new Object[] {select + sWhereString.ToString() + order, GXv_int1} ;
      }

      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         string select = (cursor==3 ? "SELECT COUNT(*) FROM FacturaElectronica T1" : "SELECT "+H001F3Cols+" FROM (FacturaElectronica T1 LEFT JOIN Sobre T2 ON T2.SobreId = T1.SobreId)");
         string order = (cursor==3 ? "" : " ORDER BY T1.EmpresaId, T1.FEIDDocFchEmis, T1.FECabId");
         return conditional_H001F3(context, (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (short)dynConstraints[2] , (long)dynConstraints[3] , (int)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (string)dynConstraints[9] , (string)dynConstraints[10] , (bool)dynConstraints[11] , (string)dynConstraints[12] , (short)dynConstraints[13] , (short)dynConstraints[14] , (short)dynConstraints[15] , select, order);
      }

      public override CursorDef[] getCursors( )
      {
         ParDef[] prmH001F3 = new ParDef[] {new ParDef("AV31empresaID"), new ParDef("AV27FEFechaAltaFin"), new ParDef("lV25FERecRznSocRecep"), new ParDef("AV32ComprobantesExternos"), new ParDef("AV25FERecRznSocRecep"), new ParDef("lV25FERecRznSocRecep"), new ParDef("AV32ComprobantesExternos"), new ParDef("AV25FERecRznSocRecep"), new ParDef("AV25FERecRznSocRecep"), new ParDef("AV74SoloConError"), new ParDef("AV74SoloConError"), new ParDef("AV26FEFechaAltaIni"), new ParDef("AV99FEFechaResumenIni"), new ParDef("AV100FEFechaResumenFin"), new ParDef("AV14FEIDDocTipoCFE"), new ParDef("AV80FECabIdFiltro"), new ParDef("AV16FEIDDocNro"), new ParDef("AV17FEIDDocSerie"), new ParDef("AV18FECabEstadoFactura"), new ParDef("AV57FEEstadoEntreEmpresas"), new ParDef("AV58FEFacturaIDUnico"), new ParDef("lV91FEAdenda"), new ParDef("lV79FEEmiRznSoc"), new ParDef("AV78FERECDOCRECEP"), new ParDef("AV78FERECDOCRECEP"), new ParDef("AV42SucursalCodDgiSuc")};
         return new CursorDef[] {
             new CursorDef("H001F2", "SELECT SucursalId, SucursalCodDgiSuc, SucursalNombre, EmpresaId FROM Sucursal WHERE EmpresaId = ? ORDER BY SucursalCodDgiSuc", false, new ParDef[] {new ParDef("AV6Context__Empresaid")})
            ,new CursorDef("H001F3", "", false, prmH001F3)
            ,new CursorDef("H001F4", "", false, prmH001F3)
            ,new CursorDef("H001F5", "", false, prmH001F3)
            ,new CursorDef("H001F6", "SELECT EmpresaId, CFERecTipoCFE, CFERecSerie, CFERecNro, CFERecRUCEmisor, CFERecTotalRetenido, CFERecMontoTotal, CFERecEstado FROM CFERec WHERE EmpresaId = ? AND CFERecTipoCFE = ? AND CFERecSerie = ? AND CFERecNro = ? AND CFERecRUCEmisor = ? AND (CFERecMontoTotal = ? OR CFERecMontoTotal = ?) AND CFERecTotalRetenido = ? ORDER BY CFERecId LIMIT 1", false, new ParDef[] {new ParDef("A1EmpresaId"), new ParDef("A4FEIDDocTipoCFE", true), new ParDef("A5FEIDDocSerie", true), new ParDef("A6FEIDDocNro", true), new ParDef("A14FEEMIRUCEmisor", true), new ParDef("A48FETOTMntTotal", true), new ParDef("A55FETOTMntPagar", true), new ParDef("A49FETOTMntTotRetenido", true)})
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
                  ((string[]) buf[2])[0] = rslt.getString(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  return;
               case 1 :
               case 2 :
                  ((DateTime[]) buf[0])[0] = rslt.getDate(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((DateTime[]) buf[2])[0] = rslt.getDate(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((string[]) buf[4])[0] = rslt.getString(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((string[]) buf[6])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((string[]) buf[8])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((string[]) buf[10])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[11])[0] = rslt.wasNull(6);
                  ((string[]) buf[12])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[13])[0] = rslt.wasNull(7);
                  ((string[]) buf[14])[0] = rslt.getVarchar(8);
                  ((bool[]) buf[15])[0] = rslt.wasNull(8);
                  ((short[]) buf[16])[0] = rslt.getShort(9);
                  ((bool[]) buf[17])[0] = rslt.wasNull(9);
                  ((bool[]) buf[18])[0] = rslt.getBool(10);
                  ((bool[]) buf[19])[0] = rslt.wasNull(10);
                  ((short[]) buf[20])[0] = rslt.getShort(11);
                  ((bool[]) buf[21])[0] = rslt.wasNull(11);
                  ((short[]) buf[22])[0] = rslt.getShort(12);
                  ((bool[]) buf[23])[0] = rslt.wasNull(12);
                  ((string[]) buf[24])[0] = rslt.getString(13);
                  ((bool[]) buf[25])[0] = rslt.wasNull(13);
                  ((short[]) buf[26])[0] = rslt.getShort(14);
                  ((bool[]) buf[27])[0] = rslt.wasNull(14);
                  ((long[]) buf[28])[0] = rslt.getLong(15);
                  ((DateTime[]) buf[29])[0] = rslt.getDate(16);
                  ((decimal[]) buf[30])[0] = rslt.getDecimal(17);
                  ((bool[]) buf[31])[0] = rslt.wasNull(17);
                  ((decimal[]) buf[32])[0] = rslt.getDecimal(18);
                  ((bool[]) buf[33])[0] = rslt.wasNull(18);
                  ((decimal[]) buf[34])[0] = rslt.getDecimal(19);
                  ((bool[]) buf[35])[0] = rslt.wasNull(19);
                  ((long[]) buf[36])[0] = rslt.getLong(20);
                  ((bool[]) buf[37])[0] = rslt.wasNull(20);
                  ((int[]) buf[38])[0] = rslt.getInt(21);
                  ((bool[]) buf[39])[0] = rslt.wasNull(21);
                  ((string[]) buf[40])[0] = rslt.getString(22);
                  ((bool[]) buf[41])[0] = rslt.wasNull(22);
                  ((short[]) buf[42])[0] = rslt.getShort(23);
                  ((bool[]) buf[43])[0] = rslt.wasNull(23);
                  ((long[]) buf[44])[0] = rslt.getLong(24);
                  ((bool[]) buf[45])[0] = rslt.getBool(25);
                  ((bool[]) buf[46])[0] = rslt.wasNull(25);
                  ((DateTime[]) buf[47])[0] = rslt.getGXDateTime(26);
                  ((short[]) buf[48])[0] = rslt.getShort(27);
                  ((bool[]) buf[49])[0] = rslt.wasNull(27);
                  ((long[]) buf[50])[0] = rslt.getLong(28);
                  ((bool[]) buf[51])[0] = rslt.wasNull(28);
                  ((long[]) buf[52])[0] = rslt.getLong(29);
                  ((bool[]) buf[53])[0] = rslt.wasNull(29);
                  ((short[]) buf[54])[0] = rslt.getShort(30);
                  ((bool[]) buf[55])[0] = rslt.wasNull(30);
                  ((string[]) buf[56])[0] = rslt.getString(31);
                  ((bool[]) buf[57])[0] = rslt.wasNull(31);
                  ((string[]) buf[58])[0] = rslt.getVarchar(32);
                  ((bool[]) buf[59])[0] = rslt.wasNull(32);
                  ((bool[]) buf[60])[0] = rslt.getBool(33);
                  ((bool[]) buf[61])[0] = rslt.wasNull(33);
                  ((string[]) buf[62])[0] = rslt.getVarchar(34);
                  ((bool[]) buf[63])[0] = rslt.wasNull(34);
                  return;
               case 3 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  return;
               case 4 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getString(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((long[]) buf[4])[0] = rslt.getLong(5);
                  ((decimal[]) buf[5])[0] = rslt.getDecimal(6);
                  ((decimal[]) buf[6])[0] = rslt.getDecimal(7);
                  ((string[]) buf[7])[0] = rslt.getString(8);
                  return;
         }
      }
   }
}
