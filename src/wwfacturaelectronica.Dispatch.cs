using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
   public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      public wwfacturaelectronica( )
      {
         IsMain = true;
      }

      public wwfacturaelectronica( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsCouldAPP = context.GetDataStore("CouldAPP");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>The request's entry: the first parameter is ComprobantesExternos, or the name
      /// of an ajax entry point (dyncall: the branch list; gxajaxNewRow_Grid: new grid rows).</summary>
      public override void webExecute( )
      {
         dsCouldAPP = context.GetDataStore("CouldAPP");
         dsDefault = context.GetDataStore("Default");
         init_web_controls( ) ;
         initialize( ) ;
         initialize_properties( ) ;
         gxfirstwebparm = GetNextPar( );
         gxfirstwebparm_bkp = gxfirstwebparm;
         if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
         {
            GXDLVvSUCURSALCODDGISUC1F2( AV6Context) ;
            return  ;
         }
         if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Grid") == 0 )
         {
            nRC_Grid = (short)(NumberUtil.Val( context.HttpContext.Request.Params["nRC_GXsfl_172"], "."));
            nGXsfl_172_idx = (short)(NumberUtil.Val( context.HttpContext.Request.Params["nGXsfl_172_idx"], "."));
            sGXsfl_172_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_172_idx), 4, 0), 4, "0");
            subGrid_Rows = (short)(NumberUtil.Val( context.HttpContext.Request.Params["GRID_Rows"], "."));
            gxnrGrid_newrow( nRC_Grid, nGXsfl_172_idx, sGXsfl_172_idx, AV101GeneraContraDocumento, AV20GenerarSobre, AV23Imprimir, AV19GenerarCFE, AV15Display, AV59download, AV95enviarPDF, AV35sincronizar, AV82DownloadSobreEE, AV81DownloadSobre, AV98DownloadSobreEEACKSobre, AV97DownloadSobreEEACKCfe, AV84DownloadACKSobre, AV83DownloadACKCfe) ;
            return  ;
         }
         if ( ! String.IsNullOrEmpty(gxfirstwebparm) )
         {
            AV32ComprobantesExternos = StringUtil.StrToBool( gxfirstwebparm);
            wcpOAV32ComprobantesExternos = AV32ComprobantesExternos;
         }
         aP0_ComprobantesExternos = AV32ComprobantesExternos;
         PA1F2( ) ;
         STRUP1F0( ) ;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ! wbErr && ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) )
         {
            EVT1F2( ) ;
         }
         if ( ! GxWebStd.gx_redirect( context) )
         {
            RenderHtmlOpenForm( ) ;
            nGXWrapped = 1;
            WE1F2( ) ;
         }
         cleanup( ) ;
      }

      protected void init_web_controls( )
      {
         cmbavFeiddoctipocfe = new GXCombobox();
         cmbavComprobantesexternos = new GXCombobox();
         cmbavFerespuestaconfirmada = new GXCombobox();
         dynavSucursalcoddgisuc = new GXCombobox();
         cmbavFecabestadofactura = new GXCombobox();
         chkavSoloconerror = new GXCheckbox();
         cmbavFeestadoentreempresas = new GXCombobox();
         cmbavTipodocumento = new GXCombobox();
         chkFEFacturaEnUso = new GXCheckbox();
         chkavError = new GXCheckbox();
         chkFERespuestaConfirmada = new GXCheckbox();
         cmbFEIDDocTipoCFE = new GXCombobox();
         cmbFECabEstadoFactura = new GXCombobox();
         cmbFEEstadoEntreEmpresas = new GXCombobox();
         chkFECabSuperaTope = new GXCheckbox();
         chkavChfeuso = new GXCheckbox();
         nGXsfl_172_idx = 1;
         sGXsfl_172_idx = "0001";
      }

      /// <summary>Runs the event the form was posted for: the name posted in _EVT, for a grid
      /// cell followed by the row number, whose posted values are read first.</summary>
      protected void EVT1F2( )
      {
         string[] evts = context.HttpContext.Request.Form.GetValues("_EVT") ?? new string[0];
         sEvt = "";
         foreach ( string e in evts )
         {
            if ( ! String.IsNullOrEmpty(e) )
            {
               sEvt = e;
            }
         }
         EvtRowId = "";
         if ( sEvt.Length > 5 && sEvt[sEvt.Length-5] == '_' )
         {
            EvtRowId = sEvt.Substring(sEvt.Length-4);
            sEvt = sEvt.Substring(0, sEvt.Length-5);
            EvtGridId = "172";
            sGXsfl_172_idx = EvtRowId;
            nGXsfl_172_idx = (short)(NumberUtil.Val( EvtRowId, "."));
            SubsflControlProps_1722( ) ;
            ReadRow1F2( ) ;
         }
         switch ( sEvt )
         {
            case "EXPORT" : E161F2( ) ; break;
            case "BUTTON2" : E171F2( ) ; break;
            case "BUTTON3" : E181F2( ) ; break;
            case "BTNLISTARLINEASDETALLE" : E201F2( ) ; break;
            case "BTNFIRMARCOMPROBANTE" : E151F2( ) ; break;
            case "BTNGENERARSOBRES" : E121F2( ) ; break;
            case "BTNGENERARSOBRES2" : E191F2( ) ; break;
            case "BTNACEPCOMPROBANTESSINERROR" : E131F2( ) ; break;
            case "BTNACEPTATODOSLOSCOMPROBANTES" : E141F2( ) ; break;
            case "IMAGE2" : E211F2( ) ; break;
            case "GRID_FIRSTPAGE" : subgrid_firstpage( ) ; break;
            case "GRID_PREVPAGE" : subgrid_previouspage( ) ; break;
            case "GRID_NEXTPAGE" : subgrid_nextpage( ) ; break;
            case "GRID_LASTPAGE" : subgrid_lastpage( ) ; break;
            case "vDISPLAY" : E231F2( ) ; break;
            case "vGENERARCFE" : E241F2( ) ; break;
            case "vGENERARSOBRE" : E251F2( ) ; break;
            case "vENVIARCORREO" : E261F2( ) ; break;
            case "vCONSULTARENVIO" : E271F2( ) ; break;
            case "vCHFEUSO" : E291F2( ) ; break;
            case "vSINCRONIZAR" : E301F2( ) ; break;
            case "vDOWNLOAD" : E311F2( ) ; break;
            case "SOBREID" : E321F2( ) ; break;
            case "vDOWNLOADSOBRE" : E331F2( ) ; break;
            case "vDOWNLOADACKSOBRE" : E341F2( ) ; break;
            case "vDOWNLOADACKCFE" : E351F2( ) ; break;
            case "SOBREEEID" : E361F2( ) ; break;
            case "vDOWNLOADSOBREEE" : E371F2( ) ; break;
            case "vDOWNLOADSOBREEEACKSOBRE" : E381F2( ) ; break;
            case "vDOWNLOADSOBREEEACKCFE" : E391F2( ) ; break;
            case "vELIMINAR" : E401F2( ) ; break;
         }
         returnInSub = false;
      }

      protected void SubsflControlProps_1722( )
      {
         edtFEHash_Internalname = "FEHASH_"+sGXsfl_172_idx;
         edtavWarning_Internalname = "vWARNING_"+sGXsfl_172_idx;
         chkFEFacturaEnUso_Internalname = "FEFACTURAENUSO_"+sGXsfl_172_idx;
         edtavConsultarenvio_Internalname = "vCONSULTARENVIO_"+sGXsfl_172_idx;
         edtFEError_Internalname = "FEERROR_"+sGXsfl_172_idx;
         chkavError_Internalname = "vERROR_"+sGXsfl_172_idx;
         edtavEnviarcorreo_Internalname = "vENVIARCORREO_"+sGXsfl_172_idx;
         edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_172_idx;
         edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_172_idx;
         edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_172_idx;
         edtavGeneracontradocumento_Internalname = "vGENERACONTRADOCUMENTO_"+sGXsfl_172_idx;
         chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_"+sGXsfl_172_idx;
         edtavGenerarcfe_Internalname = "vGENERARCFE_"+sGXsfl_172_idx;
         edtavGenerarsobre_Internalname = "vGENERARSOBRE_"+sGXsfl_172_idx;
         edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_172_idx;
         edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_172_idx;
         edtFECabId_Internalname = "FECABID_"+sGXsfl_172_idx;
         cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_172_idx;
         edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_172_idx;
         edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_172_idx;
         edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_172_idx;
         edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_172_idx;
         edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_172_idx;
         edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_172_idx;
         edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_172_idx;
         edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_172_idx;
         edtavFetotmntpagar_Internalname = "vFETOTMNTPAGAR_"+sGXsfl_172_idx;
         edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_172_idx;
         cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_172_idx;
         edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_172_idx;
         cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_"+sGXsfl_172_idx;
         edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_"+sGXsfl_172_idx;
         edtSobreId_Internalname = "SOBREID_"+sGXsfl_172_idx;
         edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_"+sGXsfl_172_idx;
         edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_172_idx;
         edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_172_idx;
         edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_172_idx;
         edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_"+sGXsfl_172_idx;
         edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_"+sGXsfl_172_idx;
         edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_"+sGXsfl_172_idx;
         edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_172_idx;
         chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_"+sGXsfl_172_idx;
         edtavSincronizar_Internalname = "vSINCRONIZAR_"+sGXsfl_172_idx;
         edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_172_idx;
         chkavChfeuso_Internalname = "vCHFEUSO_"+sGXsfl_172_idx;
         edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_172_idx;
         edtavEnviarpdf_Internalname = "vENVIARPDF_"+sGXsfl_172_idx;
      }

      /// <summary>Reads the posted values of the grid row whose control names were just set.</summary>
      protected void ReadRow1F2( )
      {
         A231FEHash = cgiGet( edtFEHash_Internalname);
         n231FEHash = false;
         AV33Warning = cgiGet( edtavWarning_Internalname);
         A513FEFacturaEnUso = StringUtil.StrToBool( cgiGet( chkFEFacturaEnUso_Internalname));
         n513FEFacturaEnUso = false;
         AV93ConsultarEnvio = cgiGet( edtavConsultarenvio_Internalname);
         A154FEError = cgiGet( edtFEError_Internalname);
         n154FEError = false;
         AV34error = StringUtil.StrToBool( cgiGet( chkavError_Internalname));
         AV24enviarCorreo = cgiGet( edtavEnviarcorreo_Internalname);
         AV23Imprimir = cgiGet( edtavImprimir_Internalname);
         AV15Display = cgiGet( edtavDisplay_Internalname);
         AV96Eliminar = cgiGet( edtavEliminar_Internalname);
         AV101GeneraContraDocumento = cgiGet( edtavGeneracontradocumento_Internalname);
         A384FERespuestaConfirmada = StringUtil.StrToBool( cgiGet( chkFERespuestaConfirmada_Internalname));
         n384FERespuestaConfirmada = false;
         AV19GenerarCFE = cgiGet( edtavGenerarcfe_Internalname);
         AV20GenerarSobre = cgiGet( edtavGenerarsobre_Internalname);
         AV59download = cgiGet( edtavDownload_Internalname);
         A1EmpresaId = (long)(context.localUtil.CToN( cgiGet( edtEmpresaId_Internalname), ",", "."));
         A3FECabId = (long)(context.localUtil.CToN( cgiGet( edtFECabId_Internalname), ",", "."));
         A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cgiGet( cmbFEIDDocTipoCFE_Internalname), "."));
         n4FEIDDocTipoCFE = false;
         A6FEIDDocNro = (int)(context.localUtil.CToN( cgiGet( edtFEIDDocNro_Internalname), ",", "."));
         n6FEIDDocNro = false;
         A5FEIDDocSerie = cgiGet( edtFEIDDocSerie_Internalname);
         n5FEIDDocSerie = false;
         A7FEIDDocFchEmis = context.localUtil.CToD( cgiGet( edtFEIDDocFchEmis_Internalname), 2);
         n7FEIDDocFchEmis = false;
         A14FEEMIRUCEmisor = (long)(context.localUtil.CToN( cgiGet( edtFEEMIRUCEmisor_Internalname), ",", "."));
         n14FEEMIRUCEmisor = false;
         A15FEEMIRznSoc = cgiGet( edtFEEMIRznSoc_Internalname);
         n15FEEMIRznSoc = false;
         A27FERECDocRecep = cgiGet( edtFERECDocRecep_Internalname);
         n27FERECDocRecep = false;
         A28FERECRznSocRecep = cgiGet( edtFERECRznSocRecep_Internalname);
         n28FERECRznSocRecep = false;
         A34FETOTTpoMoneda = cgiGet( edtFETOTTpoMoneda_Internalname);
         n34FETOTTpoMoneda = false;
         AV102FETOTMntPagar = context.localUtil.CToN( cgiGet( edtavFetotmntpagar_Internalname), ",", ".");
         A55FETOTMntPagar = context.localUtil.CToN( cgiGet( edtFETOTMntPagar_Internalname), ",", ".");
         n55FETOTMntPagar = false;
         A103FECabEstadoFactura = cgiGet( cmbFECabEstadoFactura_Internalname);
         n103FECabEstadoFactura = false;
         AV94CFERecEstado = cgiGet( edtavCferecestado_Internalname);
         A232FEEstadoEntreEmpresas = cgiGet( cmbFEEstadoEntreEmpresas_Internalname);
         n232FEEstadoEntreEmpresas = false;
         A224FECabAptaResumen = (short)(context.localUtil.CToN( cgiGet( edtFECabAptaResumen_Internalname), ",", "."));
         n224FECabAptaResumen = false;
         A157SobreId = (long)(context.localUtil.CToN( cgiGet( edtSobreId_Internalname), ",", "."));
         n157SobreId = false;
         AV81DownloadSobre = cgiGet( edtavDownloadsobre_Internalname);
         AV83DownloadACKCfe = cgiGet( edtavDownloadackcfe_Internalname);
         AV84DownloadACKSobre = cgiGet( edtavDownloadacksobre_Internalname);
         A236SobreEEId = (long)(context.localUtil.CToN( cgiGet( edtSobreEEId_Internalname), ",", "."));
         n236SobreEEId = false;
         AV82DownloadSobreEE = cgiGet( edtavDownloadsobreee_Internalname);
         AV97DownloadSobreEEACKCfe = cgiGet( edtavDownloadsobreeeackcfe_Internalname);
         AV98DownloadSobreEEACKSobre = cgiGet( edtavDownloadsobreeeacksobre_Internalname);
         A321FEFacturaIdUnico = cgiGet( edtFEFacturaIdUnico_Internalname);
         n321FEFacturaIdUnico = false;
         A225FECabSuperaTope = (short)(((StringUtil.StrCmp(cgiGet( chkFECabSuperaTope_Internalname), "1")==0) ? 1 : 0));
         n225FECabSuperaTope = false;
         AV35sincronizar = cgiGet( edtavSincronizar_Internalname);
         A2FEFechaAlta = context.localUtil.CToD( cgiGet( edtFEFechaAlta_Internalname), 2);
         AV107CHFEUso = StringUtil.StrToBool( cgiGet( chkavChfeuso_Internalname));
         AV92SubFEFacturaIDUnico = cgiGet( edtavSubfefacturaidunico_Internalname);
         AV95enviarPDF = cgiGet( edtavEnviarpdf_Internalname);
      }

      private short nGXsfl_172_idx ;
      private string sGXsfl_172_idx ;
      private short nGXsfl_172_fel_idx ;
      private string sGXsfl_172_fel_idx ;
   }
}
