-- CFE sample data (dates relative to today)
TRUNCATE FEMotivoRechazo,FacturaElectronicaDetalleCod,FacturaElectronicaDetalle,FacturaElectronica,CFERec,Sobre,SobreEE,Sucursal,Empresa,Parametros;
INSERT INTO Parametros VALUES('MAILCARPETAENVIOADJUNTOS','/tmp/facturas-adjuntos/');
INSERT INTO Empresa VALUES(1,210000000011,'Empresa Uno S.A.','empresa1@example.com'),(2,210000000029,'Empresa Dos S.R.L.','empresa2@example.com');
INSERT INTO Sucursal VALUES(1,1,1,'Casa Central'),(1,2,2,'Sucursal Norte'),(2,1,1,'Casa Central');
INSERT INTO Sobre(SobreId,EmpresaId,SobreFechaHora,SobreEstado,SobreToken,SobreConsultaFechaHora,SobreRespuestaXML,SobreError) VALUES
(1,1,CURRENT_DATE-2+time '10:00','PS',NULL,NULL,NULL,NULL),
(2,1,now()-interval '2 hours','CT','TOKEN-SAMPLE-1',now()-interval '1 hour','<ACKSobre><Estado>AS</Estado></ACKSobre>',NULL),
(3,1,CURRENT_DATE-4+time '10:00','AE',NULL,NULL,NULL,NULL),
(4,1,CURRENT_DATE-5+time '10:00','CE',NULL,NULL,NULL,NULL),
(5,1,CURRENT_DATE-6+time '10:00','BE',NULL,NULL,NULL,NULL),
(6,1,CURRENT_DATE-7+time '10:00','BS',NULL,NULL,'<ACKSobre><Estado>BS</Estado><Motivo>S03</Motivo></ACKSobre>','Sobre rechazado: S03 formato invalido'),
(7,1,CURRENT_DATE-9+time '10:00','AE',NULL,NULL,NULL,NULL),
(8,1,CURRENT_DATE-30+time '10:00','AE',NULL,NULL,NULL,NULL),
(9,1,CURRENT_DATE-3+time '10:00','AE',NULL,NULL,NULL,NULL),
(10,1,CURRENT_DATE-5+time '11:00','AE',NULL,NULL,NULL,NULL),
(11,1,CURRENT_DATE-6+time '11:00','AE',NULL,NULL,NULL,NULL),
(12,1,CURRENT_DATE-7+time '11:00','CE',NULL,NULL,NULL,NULL),
(13,2,CURRENT_DATE-3+time '10:00','AE',NULL,NULL,NULL,NULL);
UPDATE Sobre SET SobreXML='<EnvioCFE Id="'||SobreId||'"/>';
UPDATE Sobre SET SobreRespuestaXML='<ACKSobre><Estado>AS</Estado></ACKSobre>',SobreToken='TOKEN-'||SobreId,SobreConsultaFechaHora=SobreFechaHora+interval '10 minutes' WHERE SobreEstado IN('AE','CE','BE');
UPDATE Sobre SET SobreRespuestaCFEXML='<ACKCFE><Estado>'||SobreEstado||'</Estado></ACKCFE>' WHERE SobreEstado IN('AE','CE','BE');
INSERT INTO SobreEE(SobreEEId,EmpresaId,SobreEEFechaHora,SobreEEEstado) VALUES
(1,1,CURRENT_DATE-4+time '12:00','PS'),(2,1,CURRENT_DATE-5+time '12:00','PE'),(3,1,CURRENT_DATE-6+time '12:00','AE'),(4,1,CURRENT_DATE-7+time '12:00','BE');
UPDATE SobreEE SET SobreEEXML='<EnvioCFE_entreEmpresas Id="'||SobreEEId||'"/>',SobreEECorreo='empresa2@example.com';
UPDATE SobreEE SET SobreEERespuestaXML='<ACKSobre><Estado>AS</Estado></ACKSobre>',SobreEERespuestaCFEXML='<ACKCFE><Estado>'||SobreEEEstado||'</Estado></ACKCFE>' WHERE SobreEEEstado IN('AE','BE');
INSERT INTO FacturaElectronica(EmpresaId,FECabId,FEFechaAlta,FEIDDocTipoCFE,FECabEstadoFactura,FEEstadoEntreEmpresas,FEEMICdgDGISucur,FERECDocRecep,FERECRznSocRecep,SobreId,SobreEEId,FEFacturaEsExterna) VALUES
(1,1,CURRENT_DATE,101,'PF','NA',1,'12345672','Consumidor Final',NULL,NULL,0),
(1,2,CURRENT_DATE-1,111,'FS','NA',2,'211111110013','Cliente Uno S.A.',NULL,NULL,0),
(1,3,CURRENT_DATE-2,111,'PS','NA',1,'212222220019','Cliente Dos S.A.',1,NULL,0),
(1,4,CURRENT_DATE-3,101,'CT','NA',2,'23456783','Juan Perez',2,NULL,0),
(1,5,CURRENT_DATE-4,111,'AE','NA',1,'211111110013','Cliente Uno S.A.',3,NULL,0),
(1,6,CURRENT_DATE-5,112,'CE','NA',1,'211111110013','Cliente Uno S.A.',4,NULL,0),
(1,7,CURRENT_DATE-6,181,'BE','NA',2,'213333330016','Cliente Tres S.R.L.',5,NULL,0),
(1,8,CURRENT_DATE-7,111,'BS','NA',1,'212222220019','Cliente Dos S.A.',6,NULL,0),
(1,9,CURRENT_DATE-1,111,'PF','NA',1,'213333330016','Cliente Tres S.R.L.',NULL,NULL,0),
(1,10,CURRENT_DATE-8,101,'ER','NA',2,'34567894','Consumidor Final',NULL,NULL,0),
(1,11,CURRENT_DATE-2,211,'PF','NA',1,'211111110013','Cliente Uno S.A.',NULL,NULL,0),
(1,12,CURRENT_DATE-9,182,'AE','NA',1,'212222220019','Cliente Dos S.A.',7,NULL,0),
(1,13,CURRENT_DATE-30,101,'AE','NA',1,'12345672','Consumidor Final',8,NULL,0),
(1,14,CURRENT_DATE-1,111,'FS','FS',1,'210000000029','Empresa Dos S.R.L.',NULL,NULL,0),
(1,15,CURRENT_DATE-3,111,'AE','FS',2,'210000000029','Empresa Dos S.R.L.',9,NULL,0),
(1,16,CURRENT_DATE-4,111,'FS','PS',1,'210000000029','Empresa Dos S.R.L.',NULL,1,0),
(1,17,CURRENT_DATE-5,111,'AE','PE',1,'210000000029','Empresa Dos S.R.L.',10,2,0),
(1,18,CURRENT_DATE-6,111,'AE','AE',2,'210000000029','Empresa Dos S.R.L.',11,3,0),
(1,19,CURRENT_DATE-7,111,'CE','BE',1,'210000000029','Empresa Dos S.R.L.',12,4,0),
(1,20,CURRENT_DATE-2,111,'AE','PE',1,'210000000011','Empresa Uno S.A.',NULL,NULL,1),
(1,21,CURRENT_DATE-3,111,'AE','PE',1,'210000000011','Empresa Uno S.A.',NULL,NULL,1),
(1,22,CURRENT_DATE-4,112,'AE','PE',1,'210000000011','Empresa Uno S.A.',NULL,NULL,1),
(1,23,CURRENT_DATE-5,111,'AE','PE',1,'210000000011','Empresa Uno S.A.',NULL,NULL,1),
(2,24,CURRENT_DATE-1,101,'PF','NA',1,'45678905','Consumidor Final',NULL,NULL,0),
(2,25,CURRENT_DATE-2,111,'FS','NA',1,'211111110013','Cliente Uno S.A.',NULL,NULL,0),
(2,26,CURRENT_DATE-3,111,'AE','NA',1,'213333330016','Cliente Tres S.R.L.',13,NULL,0);
UPDATE FacturaElectronica SET FEIDDocSerie='A',FEIDDocNro=1000+FECabId,FEIDDocFchEmis=FEFechaAlta,FEIDDocMntBruto=0,FEIDDocFmaPago=1,
FEFacturaIdUnico='FE-'||EmpresaId||'-'||lpad(FECabId::text,4,'0'),FERECTipoDocRecep=CASE WHEN length(FERECDocRecep)=12 THEN 2 ELSE 3 END,FERECCodPaisRecep='UY',
FETOTTpoMoneda='UYU',FETOTIVATasaMin=10,FETOTIVATasaBasica=22,FETOTMntExpoyAsim=0,FETOTMntImpuestoPerc=0,FETOTMntIVaenSusp=0,FETOTMntNetoIVAOtra=0,FETOTMntIVAOtra=0,FETOTMontoNF=0,FETOTMntTotRetenido=0,
FEIDDOCIndCobPropia=0,FEIDDOCIndPagCta3ros=0,FECabAptaResumen=0,FECabSuperaTope=0,FECompSolucionado=false,FEFacturaEnUso=false,FERespuestaConfirmada=false,FEFacturaSincronizada=false;
UPDATE FacturaElectronica f SET FEEMIRUCEmisor=e.EmpresaRUC,FEEMIRznSoc=e.EmpresaRznSoc,FEEMICorreoEmisor=e.EmpresaCorreo,
FEEMIEmiSucursal=(SELECT SucursalNombre FROM Sucursal s WHERE s.EmpresaId=f.EmpresaId AND s.SucursalCodDgiSuc=f.FEEMICdgDGISucur)
FROM Empresa e WHERE e.EmpresaId=f.EmpresaId AND FEFacturaEsExterna=0;
UPDATE FacturaElectronica SET FEEMIRUCEmisor=210000000037,FEEMIRznSoc='Proveedor Tres S.A.',FEIDDocNro=5000+FECabId WHERE FECabId IN(20,21);
UPDATE FacturaElectronica SET FEEMIRUCEmisor=210000000045,FEEMIRznSoc='Proveedor Cuatro S.R.L.',FEIDDocNro=5000+FECabId WHERE FECabId IN(22,23);
UPDATE FacturaElectronica SET FECorreoReceptor='empresa2@example.com' WHERE FERECDocRecep='210000000029';
UPDATE FacturaElectronica SET FEHash='HASH-'||FEFacturaIdUnico,FEXMLFirmadoSinSobre='<CFE Id="'||FEFacturaIdUnico||'"/>',FECabTmstFirma=FEFechaAlta+time '09:00' WHERE FECabEstadoFactura<>'PF';
UPDATE FacturaElectronica SET FETOTTpoMoneda='USD',FETOTTpoCambio=40.000 WHERE FECabId=5;
UPDATE FacturaElectronica SET FEIDDocOriginalTipoCFE=111,FEIDDocOriginalSerie='A',FEIDDocOriginalNro=1005 WHERE FECabId=6;
UPDATE FacturaElectronica SET FEIDDocFmaPago=2,FEIDDocFchVenc=FEFechaAlta+30 WHERE FECabId IN(2,8,15,20);
UPDATE FacturaElectronica SET FECabFechaResumen=CURRENT_DATE-2 WHERE FECabId IN(5,6,12);
UPDATE FacturaElectronica SET FEFacturaEnUso=true WHERE FECabId=2;
UPDATE FacturaElectronica SET FEIDDOCIndCobPropia=1 WHERE FECabId=3;
UPDATE FacturaElectronica SET FEIDDOCIndPagCta3ros=1 WHERE FECabId=8;
UPDATE FacturaElectronica SET FERespuestaConfirmada=true WHERE FECabId=23;
UPDATE FacturaElectronica SET FEAdenda='TOTAL_DESCUADRADO' WHERE FECabId=9;
UPDATE FacturaElectronica SET FEError='Rechazado por DGI: E03 tipo y numero de CFE ya utilizados' WHERE FECabId=7;
UPDATE FacturaElectronica SET FEError='Error al generar el CFE: documento del receptor invalido' WHERE FECabId=10;
UPDATE FacturaElectronica SET FEError='Comprobante con observaciones: ver motivos de rechazo' WHERE FECabId=21;
INSERT INTO FacturaElectronicaDetalle(EmpresaId,FEFechaAlta,FECabId,DETNroLinDet,DETIndFact,DETNomItem,DETCantidad,DETUniMed,DETPrecioUnitario,DETDescuentoMonto,DETRecargoMnt,DETMontoItem)
SELECT f.EmpresaId,f.FEFechaAlta,v.i,v.n,v.t,v.nom,v.c,v.u,v.p,v.d,v.r,v.c*v.p-v.d+v.r FROM FacturaElectronica f JOIN (VALUES
(1,1,3,'Servicio mensual',1,'N/A',1000,0,0),(1,2,2,'Pan',2,'kg',50,0,0),
(2,1,3,'Licencia software',1,'uni',2500,0,0),(2,2,1,'Flete exento',1,'uni',300,0,0),(2,3,2,'Medicamento',3,'uni',100,0,0),
(3,1,3,'Consultoria',10,'hs',150,100,0),
(4,1,2,'Leche',10,'lt',40,0,0),(4,2,3,'Refresco',4,'uni',75,0,0),
(5,1,3,'Equipo informatico',2,'uni',450,0,0),(5,2,3,'Instalacion',1,'uni',100,0,10),
(6,1,3,'Devolucion mercaderia',1,'uni',500,0,0),
(7,1,1,'Traslado de bienes',5,'uni',20,0,0),
(8,1,3,'Mantenimiento',1,'uni',1200,0,0),(8,2,2,'Frutas',5,'kg',60,0,0),
(9,1,3,'Articulos varios',2,'uni',250,0,0),(9,2,1,'Servicio exento',1,'uni',200,0,0),
(10,1,3,'Producto',3,'uni',99.99,0,0),
(11,1,3,'Venta en contingencia',1,'uni',800,0,0),
(12,1,1,'Retencion IVA',1,'uni',660,0,0),
(13,1,3,'Servicio anterior',1,'uni',2000,0,0),
(14,1,3,'Servicio a Empresa Dos',1,'uni',1500,0,0),
(15,1,3,'Asesoria',2,'hs',800,0,0),(15,2,2,'Insumos',1,'uni',500,0,0),
(16,1,3,'Desarrollo',5,'hs',600,0,0),
(17,1,3,'Hosting',1,'uni',900,0,0),
(18,1,3,'Soporte',3,'hs',400,0,0),(18,2,1,'Tasa exenta',1,'uni',50,0,0),
(19,1,3,'Capacitacion',1,'uni',3000,200,0),
(20,1,3,'Materia prima',10,'kg',120,0,0),
(21,1,3,'Repuestos',2,'uni',350,0,0),(21,2,2,'Alimentos',4,'uni',25,0,0),
(22,1,3,'Ajuste de precio',1,'uni',150,0,0),
(23,1,3,'Flete',1,'uni',700,0,0),(23,2,1,'Seguro',1,'uni',80,0,0),(23,3,2,'Envases',6,'uni',15,0,0),
(24,1,2,'Pan',10,'kg',45,0,0),
(25,1,3,'Consultoria',4,'hs',700,0,0),
(26,1,3,'Licencia',1,'uni',5000,0,0),(26,2,1,'Exento',1,'uni',100,0,0)
) v(i,n,t,nom,c,u,p,d,r) ON f.FECabId=v.i;
INSERT INTO FacturaElectronicaDetalleCod SELECT EmpresaId,FEFechaAlta,FECabId,DETNroLinDet,v.k,v.tc,v.cod FROM FacturaElectronicaDetalle JOIN (VALUES
(1,1,1,'INT1','ART-001'),(2,1,1,'INT1','ART-002'),(2,1,2,'EAN','7730000000011'),(5,1,1,'INT1','ART-005'),(8,2,1,'INT1','ART-008'),(20,1,1,'INT1','MP-010')
) v(i,n,k,tc,cod) ON FECabId=v.i AND DETNroLinDet=v.n;
UPDATE FacturaElectronica f SET FETOTMntNoGrv=d.ng,FETOTMntNetoIvaTasaMin=d.nm,FETOTMntNetoIVATasaBasica=d.nb,FETOTMntIVATasaMin=round(d.nm*10/100,2),FETOTMntIVATasaBasica=round(d.nb*22/100,2),FETOTCantLinDet=d.c
FROM (SELECT FECabId i,count(*) c,coalesce(sum(DETMontoItem) FILTER(WHERE DETIndFact=1),0) ng,coalesce(sum(DETMontoItem) FILTER(WHERE DETIndFact=2),0) nm,coalesce(sum(DETMontoItem) FILTER(WHERE DETIndFact=3),0) nb
FROM FacturaElectronicaDetalle GROUP BY FECabId) d WHERE f.FECabId=d.i;
UPDATE FacturaElectronica SET FETOTMntTotal=FETOTMntNoGrv+FETOTMntNetoIvaTasaMin+FETOTMntNetoIVATasaBasica+FETOTMntIVATasaMin+FETOTMntIVATasaBasica;
UPDATE FacturaElectronica SET FETOTMntTotal=FETOTMntTotal+1 WHERE FECabId=9;
UPDATE FacturaElectronica SET FETOTMntTotRetenido=FETOTMntTotal WHERE FECabId=12;
UPDATE FacturaElectronica SET FETOTMntPagar=FETOTMntTotal;
INSERT INTO CFERec SELECT EmpresaId,1,FEIDDocTipoCFE,FEIDDocSerie,FEIDDocNro,FEEMIRUCEmisor,FETOTMntTotRetenido,FETOTMntTotal,'AE' FROM FacturaElectronica WHERE FECabId=20;
INSERT INTO CFERec VALUES(1,2,111,'A',5999,210000000037,0,250.00,'AE');
INSERT INTO FEMotivoRechazo SELECT EmpresaId,FEFechaAlta,FECabId,v.m,v.c,v.t FROM FacturaElectronica,(VALUES(1,'E05','Firma electronica no valida'),(2,'E07','Fecha de emision fuera de plazo')) v(m,c,t) WHERE FECabId=21;
SELECT setval('sobre_seq',1000,false),setval('sobreee_seq',1000,false);
