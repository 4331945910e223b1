/*
 * Builds an .xlsx export of electronic invoice detail lines, one sheet row for each detail line
 * that matches the caller's filters. Each of the three execute entry points copies its arguments
 * into AV fields, calls initialize to create the spreadsheet object, the row buffers and the data
 * store provider, and then runs executePrivate. executePrivate needs initialize to run first.
 * executePrivate opens a file with a random name, writes a bold header row of 24 titles and walks
 * cursor 0. For external rows it checks cursor 1, and cursor 2 fills the item code column. Money
 * columns take a sign that depends on the document type, and net, VAT and total depend on whether
 * the stored line amount already includes VAT. S111 checks the spreadsheet error code after
 * opening and after saving; on error it clears the file name, returns the error text and ends the
 * run through cleanup.
 */
using System.Threading;
using System;
using GeneXus.Application;
using GeneXus.Utils;
using System.Xml.Serialization;
using GeneXus.Encryption;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Messaging;
using GeneXus.Metadata;
using GeneXus.Configuration;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Storage;
namespace GeneXus.Programs {
   /// <summary>
   /// exportwwfacturaelectronicadetalle
   /// </summary>
   public class exportwwfacturaelectronicadetalle : GXProcedure
   {
      /// <summary>
      /// Creates its own context and loads its data stores, so IsMain is true and cleanup closes
      /// the connections at the end of the run. executeSubmit uses this constructor for the copy it
      /// runs in the background.
      /// </summary>
      public exportwwfacturaelectronicadetalle( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsCouldAPP = context.GetDataStore("CouldAPP");
         dsDefault = context.GetDataStore("Default");

         // IsMain records that this instance owns its context; cleanup reads it to decide whether
         // to close connections.
         IsMain = true;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Shares the caller's context instead of creating one, and IsMain is false, so cleanup
      /// leaves that context's connections open for the caller to keep using.
      /// </summary>
      public exportwwfacturaelectronicadetalle( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsCouldAPP = context.GetDataStore("CouldAPP");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point: copies every argument into its field, runs the export, then
      /// copies the fields back so the ref arguments return the values they hold after the run.
      /// aP19_Filename returns the created file name, or an empty string when S111 found a
      /// spreadsheet error; in that case aP20_ErrorMessage holds the error description.
      /// aP21_InformeDGI is taken in by value and not passed back.
      /// </summary>
      public void execute( ref long aP0_empresaID ,
                           ref string aP1_FECabEstadoFactura ,
                           ref string aP2_FEEmiRznSoc ,
                           ref string aP3_FEEstadoEntreEmpresas ,
                           ref string aP4_FEFacturaIDUnico ,
                           ref DateTime aP5_FEFechaAltafin ,
                           ref DateTime aP6_FEFechaAltaIni ,
                           ref DateTime aP7_FEFechaResumenIni ,
                           ref DateTime aP8_FEFechaResumenFin ,
                           ref int aP9_FEIDDocNro ,
                           ref string aP10_FEIDDocSerie ,
                           ref short aP11_FEIDDocTipoCFE ,
                           ref string aP12_FERECDOCRECEP ,
                           ref string aP13_FERecRznSocRecep ,
                           ref short aP14_SucursalCodDgiSuc ,
                           ref long aP15_FECabIdFiltro ,
                           ref string aP16_soloConError ,
                           ref short aP17_Ferespuestaconfirmada ,
                           ref bool aP18_ComprobantesExternos ,
                           out string aP19_Filename ,
                           out string aP20_ErrorMessage ,
                           string aP21_InformeDGI ,
                           ref long aP22_TipoDocumento )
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
         // Both outputs start empty here; executePrivate sets the file name at once, and S111
         // empties it again if the spreadsheet reports an error.
         this.AV53Filename = "" ;
         this.AV37ErrorMessage = "" ;
         this.AV128InformeDGI = aP21_InformeDGI;
         this.AV142TipoDocumento = aP22_TipoDocumento;
         // initialize has to run before executePrivate because it creates the spreadsheet object,
         // the one-element row buffers and pr_default, all of which executePrivate uses straight
         // away.
         initialize();
         executePrivate();
         aP0_empresaID=this.AV28empresaID;
         aP1_FECabEstadoFactura=this.AV39FECabEstadoFactura;
         aP2_FEEmiRznSoc=this.AV41FEEmiRznSoc;
         aP3_FEEstadoEntreEmpresas=this.AV42FEEstadoEntreEmpresas;
         aP4_FEFacturaIDUnico=this.AV43FEFacturaIDUnico;
         aP5_FEFechaAltafin=this.AV44FEFechaAltafin;
         aP6_FEFechaAltaIni=this.AV45FEFechaAltaIni;
         aP7_FEFechaResumenIni=this.AV117FEFechaResumenIni;
         aP8_FEFechaResumenFin=this.AV116FEFechaResumenFin;
         aP9_FEIDDocNro=this.AV46FEIDDocNro;
         aP10_FEIDDocSerie=this.AV47FEIDDocSerie;
         aP11_FEIDDocTipoCFE=this.AV48FEIDDocTipoCFE;
         aP12_FERECDOCRECEP=this.AV49FERECDOCRECEP;
         aP13_FERecRznSocRecep=this.AV50FERecRznSocRecep;
         aP14_SucursalCodDgiSuc=this.AV109SucursalCodDgiSuc;
         aP15_FECabIdFiltro=this.AV40FECabIdFiltro;
         aP16_soloConError=this.AV100soloConError;
         aP17_Ferespuestaconfirmada=this.AV51Ferespuestaconfirmada;
         aP18_ComprobantesExternos=this.AV26ComprobantesExternos;
         aP19_Filename=this.AV53Filename;
         aP20_ErrorMessage=this.AV37ErrorMessage;
         aP22_TipoDocumento=this.AV142TipoDocumento;
      }

      /// <summary>
      /// Same flow as execute, taking the same arguments apart from TipoDocumento; after the run it
      /// also returns AV142TipoDocumento as the method result.
      /// </summary>
      public long executeUdp( ref long aP0_empresaID ,
                              ref string aP1_FECabEstadoFactura ,
                              ref string aP2_FEEmiRznSoc ,
                              ref string aP3_FEEstadoEntreEmpresas ,
                              ref string aP4_FEFacturaIDUnico ,
                              ref DateTime aP5_FEFechaAltafin ,
                              ref DateTime aP6_FEFechaAltaIni ,
                              ref DateTime aP7_FEFechaResumenIni ,
                              ref DateTime aP8_FEFechaResumenFin ,
                              ref int aP9_FEIDDocNro ,
                              ref string aP10_FEIDDocSerie ,
                              ref short aP11_FEIDDocTipoCFE ,
                              ref string aP12_FERECDOCRECEP ,
                              ref string aP13_FERecRznSocRecep ,
                              ref short aP14_SucursalCodDgiSuc ,
                              ref long aP15_FECabIdFiltro ,
                              ref string aP16_soloConError ,
                              ref short aP17_Ferespuestaconfirmada ,
                              ref bool aP18_ComprobantesExternos ,
                              out string aP19_Filename ,
                              out string aP20_ErrorMessage ,
                              string aP21_InformeDGI )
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
         this.AV128InformeDGI = aP21_InformeDGI;
         this.AV142TipoDocumento = aP22_TipoDocumento;
         // Same order as in execute: initialize builds the spreadsheet object and provider before
         // executePrivate reads from them.
         initialize();
         executePrivate();
         aP0_empresaID=this.AV28empresaID;
         aP1_FECabEstadoFactura=this.AV39FECabEstadoFactura;
         aP2_FEEmiRznSoc=this.AV41FEEmiRznSoc;
         aP3_FEEstadoEntreEmpresas=this.AV42FEEstadoEntreEmpresas;
         aP4_FEFacturaIDUnico=this.AV43FEFacturaIDUnico;
         aP5_FEFechaAltafin=this.AV44FEFechaAltafin;
         aP6_FEFechaAltaIni=this.AV45FEFechaAltaIni;
         aP7_FEFechaResumenIni=this.AV117FEFechaResumenIni;
         aP8_FEFechaResumenFin=this.AV116FEFechaResumenFin;
         aP9_FEIDDocNro=this.AV46FEIDDocNro;
         aP10_FEIDDocSerie=this.AV47FEIDDocSerie;
         aP11_FEIDDocTipoCFE=this.AV48FEIDDocTipoCFE;
         aP12_FERECDOCRECEP=this.AV49FERECDOCRECEP;
         aP13_FERecRznSocRecep=this.AV50FERecRznSocRecep;
         aP14_SucursalCodDgiSuc=this.AV109SucursalCodDgiSuc;
         aP15_FECabIdFiltro=this.AV40FECabIdFiltro;
         aP16_soloConError=this.AV100soloConError;
         aP17_Ferespuestaconfirmada=this.AV51Ferespuestaconfirmada;
         aP18_ComprobantesExternos=this.AV26ComprobantesExternos;
         aP19_Filename=this.AV53Filename;
         aP20_ErrorMessage=this.AV37ErrorMessage;
         aP22_TipoDocumento=this.AV142TipoDocumento;
         return AV142TipoDocumento ;
      }

      /// <summary>
      /// Asynchronous entry point: fills a fresh instance, which has its own context from the
      /// parameterless constructor, with the arguments and queues its run on the thread pool. It
      /// returns without waiting for the export to finish.
      /// </summary>
      public void executeSubmit( ref long aP0_empresaID ,
                                 ref string aP1_FECabEstadoFactura ,
                                 ref string aP2_FEEmiRznSoc ,
                                 ref string aP3_FEEstadoEntreEmpresas ,
                                 ref string aP4_FEFacturaIDUnico ,
                                 ref DateTime aP5_FEFechaAltafin ,
                                 ref DateTime aP6_FEFechaAltaIni ,
                                 ref DateTime aP7_FEFechaResumenIni ,
                                 ref DateTime aP8_FEFechaResumenFin ,
                                 ref int aP9_FEIDDocNro ,
                                 ref string aP10_FEIDDocSerie ,
                                 ref short aP11_FEIDDocTipoCFE ,
                                 ref string aP12_FERECDOCRECEP ,
                                 ref string aP13_FERecRznSocRecep ,
                                 ref short aP14_SucursalCodDgiSuc ,
                                 ref long aP15_FECabIdFiltro ,
                                 ref string aP16_soloConError ,
                                 ref short aP17_Ferespuestaconfirmada ,
                                 ref bool aP18_ComprobantesExternos ,
                                 out string aP19_Filename ,
                                 out string aP20_ErrorMessage ,
                                 string aP21_InformeDGI ,
                                 ref long aP22_TipoDocumento )
      {
         exportwwfacturaelectronicadetalle objexportwwfacturaelectronicadetalle;
         objexportwwfacturaelectronicadetalle = new exportwwfacturaelectronicadetalle();
         objexportwwfacturaelectronicadetalle.AV28empresaID = aP0_empresaID;
         objexportwwfacturaelectronicadetalle.AV39FECabEstadoFactura = aP1_FECabEstadoFactura;
         objexportwwfacturaelectronicadetalle.AV41FEEmiRznSoc = aP2_FEEmiRznSoc;
         objexportwwfacturaelectronicadetalle.AV42FEEstadoEntreEmpresas = aP3_FEEstadoEntreEmpresas;
         objexportwwfacturaelectronicadetalle.AV43FEFacturaIDUnico = aP4_FEFacturaIDUnico;
         objexportwwfacturaelectronicadetalle.AV44FEFechaAltafin = aP5_FEFechaAltafin;
         objexportwwfacturaelectronicadetalle.AV45FEFechaAltaIni = aP6_FEFechaAltaIni;
         objexportwwfacturaelectronicadetalle.AV117FEFechaResumenIni = aP7_FEFechaResumenIni;
         objexportwwfacturaelectronicadetalle.AV116FEFechaResumenFin = aP8_FEFechaResumenFin;
         objexportwwfacturaelectronicadetalle.AV46FEIDDocNro = aP9_FEIDDocNro;
         objexportwwfacturaelectronicadetalle.AV47FEIDDocSerie = aP10_FEIDDocSerie;
         objexportwwfacturaelectronicadetalle.AV48FEIDDocTipoCFE = aP11_FEIDDocTipoCFE;
         objexportwwfacturaelectronicadetalle.AV49FERECDOCRECEP = aP12_FERECDOCRECEP;
         objexportwwfacturaelectronicadetalle.AV50FERecRznSocRecep = aP13_FERecRznSocRecep;
         objexportwwfacturaelectronicadetalle.AV109SucursalCodDgiSuc = aP14_SucursalCodDgiSuc;
         objexportwwfacturaelectronicadetalle.AV40FECabIdFiltro = aP15_FECabIdFiltro;
         objexportwwfacturaelectronicadetalle.AV100soloConError = aP16_soloConError;
         objexportwwfacturaelectronicadetalle.AV51Ferespuestaconfirmada = aP17_Ferespuestaconfirmada;
         objexportwwfacturaelectronicadetalle.AV26ComprobantesExternos = aP18_ComprobantesExternos;
         objexportwwfacturaelectronicadetalle.AV53Filename = "" ;
         objexportwwfacturaelectronicadetalle.AV37ErrorMessage = "" ;
         objexportwwfacturaelectronicadetalle.AV128InformeDGI = aP21_InformeDGI;
         objexportwwfacturaelectronicadetalle.AV142TipoDocumento = aP22_TipoDocumento;
         // Copies the submit settings from this caller's context into the new instance's context
         // before initialize builds the provider on that context.
         objexportwwfacturaelectronicadetalle.context.SetSubmitInitialConfig(context);
         objexportwwfacturaelectronicadetalle.initialize();
         // The new instance is passed as the state object, so executePrivateCatch runs that
         // instance's executePrivate on a pool thread, not this one's.
         ThreadPool.QueueUserWorkItem( new WaitCallback(executePrivateCatch ),objexportwwfacturaelectronicadetalle);
         aP0_empresaID=this.AV28empresaID;
         aP1_FECabEstadoFactura=this.AV39FECabEstadoFactura;
         aP2_FEEmiRznSoc=this.AV41FEEmiRznSoc;
         aP3_FEEstadoEntreEmpresas=this.AV42FEEstadoEntreEmpresas;
         aP4_FEFacturaIDUnico=this.AV43FEFacturaIDUnico;
         aP5_FEFechaAltafin=this.AV44FEFechaAltafin;
         aP6_FEFechaAltaIni=this.AV45FEFechaAltaIni;
         aP7_FEFechaResumenIni=this.AV117FEFechaResumenIni;
         aP8_FEFechaResumenFin=this.AV116FEFechaResumenFin;
         aP9_FEIDDocNro=this.AV46FEIDDocNro;
         aP10_FEIDDocSerie=this.AV47FEIDDocSerie;
         aP11_FEIDDocTipoCFE=this.AV48FEIDDocTipoCFE;
         aP12_FERECDOCRECEP=this.AV49FERECDOCRECEP;
         aP13_FERecRznSocRecep=this.AV50FERecRznSocRecep;
         aP14_SucursalCodDgiSuc=this.AV109SucursalCodDgiSuc;
         aP15_FECabIdFiltro=this.AV40FECabIdFiltro;
         aP16_soloConError=this.AV100soloConError;
         aP17_Ferespuestaconfirmada=this.AV51Ferespuestaconfirmada;
         aP18_ComprobantesExternos=this.AV26ComprobantesExternos;
         aP19_Filename=this.AV53Filename;
         aP20_ErrorMessage=this.AV37ErrorMessage;
         aP22_TipoDocumento=this.AV142TipoDocumento;
      }

      /// <summary>
      /// Thread-pool callback: casts the state back to this class and runs the export. Any
      /// exception is written to the event log under "Design" and then thrown again on the pool
      /// thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((exportwwfacturaelectronicadetalle)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw e ;
         }
      }

      void executePrivate( )
      {
         // Picks a number for the file name by scaling the random value by 10000 and truncating it
         // with the int cast; for example, a random value of 0.4567 gives 4567.
         AV89Random = (int)(NumberUtil.Random( )*10000);
         // Str with length 8 and no decimals, followed by Trim, turns 4567 into "4567", so the
         // file becomes ExportWWFacturaElectronicaDetalle-4567.xlsx. This name is also what the
         // caller gets back.
         AV53Filename = "ExportWWFacturaElectronicaDetalle-" + StringUtil.Trim( StringUtil.Str( (decimal)(AV89Random), 8, 0)) + ".xlsx";
         // The result of opening is checked at once by S111; on error the run stops before any
         // cell is written.
         AV38ExcelDocument.Open(AV53Filename);
         S111 ();
         if ( returnInSub )
         {
            this.cleanup();
            // Returns right after cleanup, so nothing more is written to a document that S111 has
            // already closed.
            return;
         }
         // Clear empties the opened document, so the sheet holds only the header and rows this run
         // writes.
         AV38ExcelDocument.Clear();
         // Row 1 holds the header. Data rows start at row 2 because the loop increments
         // AV25CellRow before writing each row.
         AV25CellRow = 1;
         // Every column position is AV54FirstColumn plus an offset from 0 to 23, so changing this
         // value shifts the whole sheet sideways.
         AV54FirstColumn = 1;
         // Each header cell is set to bold and given its title. The order of these titles has to
         // stay in step with the offsets the loop writes to below, or values will land under the
         // wrong heading.
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = "RUC Emisor";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Text = "Razon Social";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "Tipo";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Text = "Serie";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Text = "Numero";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Text = "Fecha Emisiòn";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Text = "Forma de Pago";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Text = "Sucursal";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Text = "Moneda";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+9, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+9, 1, 1).Text = "Tipo Cambio";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+10, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+10, 1, 1).Text = "Nro de Linea";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+11, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+11, 1, 1).Text = "Codigo";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+12, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+12, 1, 1).Text = "Nombre";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+13, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+13, 1, 1).Text = "Descripcion";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Text = "Indicador";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+15, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+15, 1, 1).Text = "Cantidad";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+16, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+16, 1, 1).Text = "Unidad";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+17, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+17, 1, 1).Text = "Precio Unitario";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+18, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+18, 1, 1).Text = "Descuento";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+19, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+19, 1, 1).Text = "Recargo";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+20, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+20, 1, 1).Text = "Neto (precio x Cant)";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+21, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+21, 1, 1).Text = "IVA";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+22, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+22, 1, 1).Text = "IVA Suspenso";
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+23, 1, 1).Bold = 1;
         AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+23, 1, 1).Text = "Total";
         // Hands the filter values and the current attribute values, together with the
         // accompanying int array, to the provider as dynamic parameters for cursor 0. This has to
         // happen before pr_default.execute(0, ...) is called.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV117FEFechaResumenIni, AV116FEFechaResumenFin, AV48FEIDDocTipoCFE, AV40FECabIdFiltro, AV46FEIDDocNro, AV47FEIDDocSerie, AV39FECabEstadoFactura, AV42FEEstadoEntreEmpresas, AV43FEFacturaIDUnico, AV8FEAdenda, AV41FEEmiRznSoc, AV26ComprobantesExternos, AV49FERECDOCRECEP, AV109SucursalCodDgiSuc, AV51Ferespuestaconfirmada, AV142TipoDocumento, A104FECabFechaResumen, A4FEIDDocTipoCFE, A3FECabId, A6FEIDDocNro, A5FEIDDocSerie, A103FECabEstadoFactura, A232FEEstadoEntreEmpresas, A321FEFacturaIdUnico, A179FEAdenda, A15FEEMIRznSoc, A27FERECDocRecep, A14FEEMIRUCEmisor, A310FEFacturaEsExterna, A21FEEMICdgDGISucur, A384FERespuestaConfirmada, A519FEIDDOCIndCobPropia, A518FEIDDOCIndPagCta3ros, A28FERECRznSocRecep, AV50FERecRznSocRecep, AV100soloConError, AV28empresaID, AV45FEFechaAltaIni, A1EmpresaId, A7FEIDDocFchEmis, AV44FEFechaAltafin } ,
                                              new int[]{
                                              8, 8, 2, 4, 3, 7, 7, 7, 7, 7, 7, 10, 7, 2, 2, 4, 8, 10, 2, 10, 4, 3, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 4, 10, 2, 10, 2, 10, 10, 10, 2, 10, 2, 10, 7, 10, 7, 7, 4, 8, 4, 8, 10, 8
                                              }
         });
         // Builds pattern strings for three text filters by trimming trailing blanks and padding
         // with '%' up to the field width. For example, "ACME" becomes "ACME" followed by 146 '%'
         // characters for the 150-wide name fields. Both these padded forms and the raw filter
         // values go into cursor 0's parameter list.
         lV50FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV50FERecRznSocRecep), 150, "%");
         lV8FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV8FEAdenda), 20000, "%");
         lV41FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV41FEEmiRznSoc), 150, "%");
         /* Using cursor P00C62 */
         pr_default.execute(0, new Object[] {AV28empresaID, AV45FEFechaAltaIni, lV50FERecRznSocRecep, AV26ComprobantesExternos, AV50FERecRznSocRecep, lV50FERecRznSocRecep, AV26ComprobantesExternos, AV50FERecRznSocRecep, AV50FERecRznSocRecep, AV100soloConError, AV100soloConError, AV44FEFechaAltafin, AV117FEFechaResumenIni, AV116FEFechaResumenFin, AV48FEIDDocTipoCFE, AV40FECabIdFiltro, AV46FEIDDocNro, AV47FEIDDocSerie, AV39FECabEstadoFactura, AV42FEEstadoEntreEmpresas, AV43FEFacturaIDUnico, lV8FEAdenda, lV41FEEmiRznSoc, AV49FERECDOCRECEP, AV49FERECDOCRECEP, AV109SucursalCodDgiSuc});
         // Reads cursor 0 one row at a time until the provider reports status 101. Each pass
         // handles exactly one detail line and moves on with readNext at the bottom of the loop.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies the current row from the one-element P00C62 buffers into the A fields, and
            // each n flag records whether that column came back null. The code after this reads
            // these fields rather than the buffers, except for the currency and exchange-rate null
            // checks.
            A1EmpresaId = P00C62_A1EmpresaId[0];
            A56DETNroLinDet = P00C62_A56DETNroLinDet[0];
            A3FECabId = P00C62_A3FECabId[0];
            A2FEFechaAlta = P00C62_A2FEFechaAlta[0];
            A14FEEMIRUCEmisor = P00C62_A14FEEMIRUCEmisor[0];
            n14FEEMIRUCEmisor = P00C62_n14FEEMIRUCEmisor[0];
            A6FEIDDocNro = P00C62_A6FEIDDocNro[0];
            n6FEIDDocNro = P00C62_n6FEIDDocNro[0];
            A5FEIDDocSerie = P00C62_A5FEIDDocSerie[0];
            n5FEIDDocSerie = P00C62_n5FEIDDocSerie[0];
            A4FEIDDocTipoCFE = P00C62_A4FEIDDocTipoCFE[0];
            n4FEIDDocTipoCFE = P00C62_n4FEIDDocTipoCFE[0];
            A518FEIDDOCIndPagCta3ros = P00C62_A518FEIDDOCIndPagCta3ros[0];
            n518FEIDDOCIndPagCta3ros = P00C62_n518FEIDDOCIndPagCta3ros[0];
            A519FEIDDOCIndCobPropia = P00C62_A519FEIDDOCIndCobPropia[0];
            n519FEIDDOCIndCobPropia = P00C62_n519FEIDDOCIndCobPropia[0];
            A384FERespuestaConfirmada = P00C62_A384FERespuestaConfirmada[0];
            n384FERespuestaConfirmada = P00C62_n384FERespuestaConfirmada[0];
            A21FEEMICdgDGISucur = P00C62_A21FEEMICdgDGISucur[0];
            n21FEEMICdgDGISucur = P00C62_n21FEEMICdgDGISucur[0];
            A310FEFacturaEsExterna = P00C62_A310FEFacturaEsExterna[0];
            n310FEFacturaEsExterna = P00C62_n310FEFacturaEsExterna[0];
            A27FERECDocRecep = P00C62_A27FERECDocRecep[0];
            n27FERECDocRecep = P00C62_n27FERECDocRecep[0];
            A28FERECRznSocRecep = P00C62_A28FERECRznSocRecep[0];
            n28FERECRznSocRecep = P00C62_n28FERECRznSocRecep[0];
            A15FEEMIRznSoc = P00C62_A15FEEMIRznSoc[0];
            n15FEEMIRznSoc = P00C62_n15FEEMIRznSoc[0];
            A179FEAdenda = P00C62_A179FEAdenda[0];
            n179FEAdenda = P00C62_n179FEAdenda[0];
            A321FEFacturaIdUnico = P00C62_A321FEFacturaIdUnico[0];
            n321FEFacturaIdUnico = P00C62_n321FEFacturaIdUnico[0];
            A232FEEstadoEntreEmpresas = P00C62_A232FEEstadoEntreEmpresas[0];
            n232FEEstadoEntreEmpresas = P00C62_n232FEEstadoEntreEmpresas[0];
            A103FECabEstadoFactura = P00C62_A103FECabEstadoFactura[0];
            n103FECabEstadoFactura = P00C62_n103FECabEstadoFactura[0];
            A104FECabFechaResumen = P00C62_A104FECabFechaResumen[0];
            n104FECabFechaResumen = P00C62_n104FECabFechaResumen[0];
            A7FEIDDocFchEmis = P00C62_A7FEIDDocFchEmis[0];
            n7FEIDDocFchEmis = P00C62_n7FEIDDocFchEmis[0];
            A517FEIDDOCSecProf = P00C62_A517FEIDDOCSecProf[0];
            n517FEIDDOCSecProf = P00C62_n517FEIDDOCSecProf[0];
            A12FEIDDocFmaPago = P00C62_A12FEIDDocFmaPago[0];
            n12FEIDDocFmaPago = P00C62_n12FEIDDocFmaPago[0];
            A34FETOTTpoMoneda = P00C62_A34FETOTTpoMoneda[0];
            n34FETOTTpoMoneda = P00C62_n34FETOTTpoMoneda[0];
            A35FETOTTpoCambio = P00C62_A35FETOTTpoCambio[0];
            n35FETOTTpoCambio = P00C62_n35FETOTTpoCambio[0];
            A61DETNomItem = P00C62_A61DETNomItem[0];
            n61DETNomItem = P00C62_n61DETNomItem[0];
            A62DETDscItem = P00C62_A62DETDscItem[0];
            n62DETDscItem = P00C62_n62DETDscItem[0];
            A59DETIndFact = P00C62_A59DETIndFact[0];
            n59DETIndFact = P00C62_n59DETIndFact[0];
            A63DETCantidad = P00C62_A63DETCantidad[0];
            n63DETCantidad = P00C62_n63DETCantidad[0];
            A64DETUniMed = P00C62_A64DETUniMed[0];
            n64DETUniMed = P00C62_n64DETUniMed[0];
            A65DETPrecioUnitario = P00C62_A65DETPrecioUnitario[0];
            n65DETPrecioUnitario = P00C62_n65DETPrecioUnitario[0];
            A67DETDescuentoMonto = P00C62_A67DETDescuentoMonto[0];
            n67DETDescuentoMonto = P00C62_n67DETDescuentoMonto[0];
            A71DETRecargoMnt = P00C62_A71DETRecargoMnt[0];
            n71DETRecargoMnt = P00C62_n71DETRecargoMnt[0];
            A11FEIDDocMntBruto = P00C62_A11FEIDDocMntBruto[0];
            n11FEIDDocMntBruto = P00C62_n11FEIDDocMntBruto[0];
            A43FETOTIVATasaMin = P00C62_A43FETOTIVATasaMin[0];
            n43FETOTIVATasaMin = P00C62_n43FETOTIVATasaMin[0];
            A78DETMontoItem = P00C62_A78DETMontoItem[0];
            n78DETMontoItem = P00C62_n78DETMontoItem[0];
            A44FETOTIVATasaBasica = P00C62_A44FETOTIVATasaBasica[0];
            n44FETOTIVATasaBasica = P00C62_n44FETOTIVATasaBasica[0];
            A14FEEMIRUCEmisor = P00C62_A14FEEMIRUCEmisor[0];
            n14FEEMIRUCEmisor = P00C62_n14FEEMIRUCEmisor[0];
            A6FEIDDocNro = P00C62_A6FEIDDocNro[0];
            n6FEIDDocNro = P00C62_n6FEIDDocNro[0];
            A5FEIDDocSerie = P00C62_A5FEIDDocSerie[0];
            n5FEIDDocSerie = P00C62_n5FEIDDocSerie[0];
            A4FEIDDocTipoCFE = P00C62_A4FEIDDocTipoCFE[0];
            n4FEIDDocTipoCFE = P00C62_n4FEIDDocTipoCFE[0];
            A518FEIDDOCIndPagCta3ros = P00C62_A518FEIDDOCIndPagCta3ros[0];
            n518FEIDDOCIndPagCta3ros = P00C62_n518FEIDDOCIndPagCta3ros[0];
            A519FEIDDOCIndCobPropia = P00C62_A519FEIDDOCIndCobPropia[0];
            n519FEIDDOCIndCobPropia = P00C62_n519FEIDDOCIndCobPropia[0];
            A384FERespuestaConfirmada = P00C62_A384FERespuestaConfirmada[0];
            n384FERespuestaConfirmada = P00C62_n384FERespuestaConfirmada[0];
            A21FEEMICdgDGISucur = P00C62_A21FEEMICdgDGISucur[0];
            n21FEEMICdgDGISucur = P00C62_n21FEEMICdgDGISucur[0];
            A310FEFacturaEsExterna = P00C62_A310FEFacturaEsExterna[0];
            n310FEFacturaEsExterna = P00C62_n310FEFacturaEsExterna[0];
            A27FERECDocRecep = P00C62_A27FERECDocRecep[0];
            n27FERECDocRecep = P00C62_n27FERECDocRecep[0];
            A28FERECRznSocRecep = P00C62_A28FERECRznSocRecep[0];
            n28FERECRznSocRecep = P00C62_n28FERECRznSocRecep[0];
            A15FEEMIRznSoc = P00C62_A15FEEMIRznSoc[0];
            n15FEEMIRznSoc = P00C62_n15FEEMIRznSoc[0];
            A179FEAdenda = P00C62_A179FEAdenda[0];
            n179FEAdenda = P00C62_n179FEAdenda[0];
            A321FEFacturaIdUnico = P00C62_A321FEFacturaIdUnico[0];
            n321FEFacturaIdUnico = P00C62_n321FEFacturaIdUnico[0];
            A232FEEstadoEntreEmpresas = P00C62_A232FEEstadoEntreEmpresas[0];
            n232FEEstadoEntreEmpresas = P00C62_n232FEEstadoEntreEmpresas[0];
            A103FECabEstadoFactura = P00C62_A103FECabEstadoFactura[0];
            n103FECabEstadoFactura = P00C62_n103FECabEstadoFactura[0];
            A104FECabFechaResumen = P00C62_A104FECabFechaResumen[0];
            n104FECabFechaResumen = P00C62_n104FECabFechaResumen[0];
            A7FEIDDocFchEmis = P00C62_A7FEIDDocFchEmis[0];
            n7FEIDDocFchEmis = P00C62_n7FEIDDocFchEmis[0];
            A517FEIDDOCSecProf = P00C62_A517FEIDDOCSecProf[0];
            n517FEIDDOCSecProf = P00C62_n517FEIDDOCSecProf[0];
            A12FEIDDocFmaPago = P00C62_A12FEIDDocFmaPago[0];
            n12FEIDDocFmaPago = P00C62_n12FEIDDocFmaPago[0];
            A34FETOTTpoMoneda = P00C62_A34FETOTTpoMoneda[0];
            n34FETOTTpoMoneda = P00C62_n34FETOTTpoMoneda[0];
            A35FETOTTpoCambio = P00C62_A35FETOTTpoCambio[0];
            n35FETOTTpoCambio = P00C62_n35FETOTTpoCambio[0];
            A11FEIDDocMntBruto = P00C62_A11FEIDDocMntBruto[0];
            n11FEIDDocMntBruto = P00C62_n11FEIDDocMntBruto[0];
            A43FETOTIVATasaMin = P00C62_A43FETOTIVATasaMin[0];
            n43FETOTIVATasaMin = P00C62_n43FETOTIVATasaMin[0];
            A44FETOTIVATasaBasica = P00C62_A44FETOTIVATasaBasica[0];
            n44FETOTIVATasaBasica = P00C62_n44FETOTIVATasaBasica[0];
            // AV165load is reset for each row, so the lookup result from a previous row never
            // carries over.
            AV165load = false;
            // Only rows marked external (value 1) whose A517 value is not 1 look for a matching
            // record through cursor 1. Every other row sets AV165load to true directly.
            if ( (A310FEFacturaEsExterna == 1) && (A517FEIDDOCSecProf != 1) )
            {
               // AV173GXLvl103 stays 0 unless cursor 1 returns a row, which tells the check after
               // the loop that nothing matched.
               AV173GXLvl103 = 0;
               /* Using cursor P00C63 */
               pr_default.execute(1, new Object[] {AV28empresaID, n4FEIDDocTipoCFE, A4FEIDDocTipoCFE, n5FEIDDocSerie, A5FEIDDocSerie, n6FEIDDocNro, A6FEIDDocNro, n14FEEMIRUCEmisor, A14FEEMIRUCEmisor});
               // Cursor 1 is keyed by the company and by this row's type, series, number and
               // issuer RUC, each passed with its null flag. Only the first match is read, because
               // the loop breaks right after it.
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A487CFERecTipoCFE = P00C63_A487CFERecTipoCFE[0];
                  A477CFERecSerie = P00C63_A477CFERecSerie[0];
                  A478CFERecNro = P00C63_A478CFERecNro[0];
                  A479CFERecRUCEmisor = P00C63_A479CFERecRUCEmisor[0];
                  // A1EmpresaId is overwritten with the value read from cursor 1, and cursor 2
                  // below uses A1EmpresaId as part of its key.
                  A1EmpresaId = P00C63_A1EmpresaId[0];
                  AV173GXLvl103 = 1;
                  AV165load = true;
                  break;
               }
               // Cursor 1 is closed after the break, so it is released before the next outer row
               // opens it again.
               pr_default.close(1);
               // No matching row: AV165load ends false for this detail line.
               if ( AV173GXLvl103 == 0 )
               {
                  AV165load = false;
               }
            }
            else
            {
               AV165load = true;
            }
            if ( AV165load || ! AV165load )
            {
               // Sets the sign for the money columns. These ten type codes, which include those
               // labelled as credit notes below (102, 112, 202, 212), get -1, so their price,
               // discount, surcharge, net, VAT and total come out negative; every other type keeps
               // 1. For example, a unit price of 50 on type 112 is written as -50, while quantity
               // is never negated.
               if ( ( A4FEIDDocTipoCFE == 102 ) || ( A4FEIDDocTipoCFE == 112 ) || ( A4FEIDDocTipoCFE == 122 ) || ( A4FEIDDocTipoCFE == 132 ) || ( A4FEIDDocTipoCFE == 142 ) || ( A4FEIDDocTipoCFE == 202 ) || ( A4FEIDDocTipoCFE == 212 ) || ( A4FEIDDocTipoCFE == 222 ) || ( A4FEIDDocTipoCFE == 232 ) || ( A4FEIDDocTipoCFE == 242 ) )
               {
                  AV56multiplicador = -1;
               }
               else
               {
                  AV56multiplicador = 1;
               }
               // Moves to the next sheet row, so the first detail line lands on row 2.
               AV25CellRow = (int)(AV25CellRow+1);
               // With ComprobantesExternos set, the first two columns show the issuer RUC
               // (converted to text with no decimals and trimmed) and the issuer name. Otherwise
               // they show the receiver's document and name.
               if ( AV26ComprobantesExternos )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = StringUtil.Trim( StringUtil.Str( (decimal)(A14FEEMIRUCEmisor), 12, 0));
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Text = A15FEEMIRznSoc;
               }
               else
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn, 1, 1).Text = StringUtil.Trim( A27FERECDocRecep);
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+1, 1, 1).Text = A28FERECRznSocRecep;
               }
               // Turns the type code into a label. Each label covers a pair of codes 100 apart,
               // such as 111 and 211, and any code not listed is written as "Otros"; that includes
               // 122 and 142, which are negated above.
               if ( ( A4FEIDDocTipoCFE == 111 ) || ( A4FEIDDocTipoCFE == 211 ) )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "E-Factura";
               }
               else if ( ( A4FEIDDocTipoCFE == 112 ) || ( A4FEIDDocTipoCFE == 212 ) )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "Nota Credito E-Factura";
               }
               else if ( ( A4FEIDDocTipoCFE == 113 ) || ( A4FEIDDocTipoCFE == 213 ) )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "Nota Debito E-Factura";
               }
               else if ( ( A4FEIDDocTipoCFE == 101 ) || ( A4FEIDDocTipoCFE == 201 ) )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "E-Ticket";
               }
               else if ( ( A4FEIDDocTipoCFE == 102 ) || ( A4FEIDDocTipoCFE == 202 ) )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "Nota Credito E-Ticket";
               }
               else if ( ( A4FEIDDocTipoCFE == 103 ) || ( A4FEIDDocTipoCFE == 203 ) )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "Nota Debito E-Ticket";
               }
               else if ( ( A4FEIDDocTipoCFE == 181 ) || ( A4FEIDDocTipoCFE == 281 ) )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "E-Remito";
               }
               else if ( ( A4FEIDDocTipoCFE == 182 ) || ( A4FEIDDocTipoCFE == 282 ) )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "E-Resguardo";
               }
               else
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+2, 1, 1).Text = "Otros";
               }
               // Series is written as text, while document number and branch code go in as
               // numbers, so the sheet can sort and sum them numerically.
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+3, 1, 1).Text = A5FEIDDocSerie;
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+4, 1, 1).Number = A6FEIDDocNro;
               // ResetTime drops the time of day from the issue date, so the cell holds only the
               // date. The date format is set just before the value is written.
               GXt_dtime1 = DateTimeUtil.ResetTime( A7FEIDDocFchEmis ) ;
               AV38ExcelDocument.SetDateFormat(context,8,5,0,3,"/",":"," ");
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+5, 1, 1).Date = GXt_dtime1;
               // Payment form 1 is labelled "Contado" and 2 is labelled "Crédito". Any other value
               // leaves the cell empty.
               if ( A12FEIDDocFmaPago == 1 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Text = "Contado";
               }
               else if ( A12FEIDDocFmaPago == 2 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+6, 1, 1).Text = "Crédito";
               }
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+7, 1, 1).Number = A21FEEMICdgDGISucur;
               // A null or blank currency is shown as "UYU". The check reads the buffer's null
               // flag directly, which is the same value copied into n34FETOTTpoMoneda above.
               if ( P00C62_n34FETOTTpoMoneda[0] || String.IsNullOrEmpty(StringUtil.RTrim( A34FETOTTpoMoneda)) )
               {
                  AV169FETOTTpoMoneda = "UYU";
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Text = AV169FETOTTpoMoneda;
               }
               else
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+8, 1, 1).Text = A34FETOTTpoMoneda;
               }
               // Exchange rate column: a zero or null rate writes 1.
               if ( (Convert.ToDecimal(0)==A35FETOTTpoCambio) || P00C62_n35FETOTTpoCambio[0] )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+9, 1, 1).Number = 1;
                  AV52FETOTTpoCambio = 1;
               }
               else
               {
                  // The rate is non-zero here. A row whose currency is "UYU" still shows 1, and
                  // any other currency shows the stored rate; for example, 39.5 is written as
                  // 39.5.
                  if ( StringUtil.StrCmp(A34FETOTTpoMoneda, "UYU") == 0 )
                  {
                     AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+9, 1, 1).Number = 1;
                  }
                  else
                  {
                     AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+9, 1, 1).Number = (double)(A35FETOTTpoCambio);
                     AV52FETOTTpoCambio = A35FETOTTpoCambio;
                  }
               }
               // Column 10 gets the detail line number that identifies this line within its
               // invoice.
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+10, 1, 1).Number = A56DETNroLinDet;
               // AV174GXLvl198 records whether cursor 2 found any code for this line; it stays 0
               // when none was found.
               AV174GXLvl198 = 0;
               /* Using cursor P00C64 */
               pr_default.execute(2, new Object[] {A1EmpresaId, A2FEFechaAlta, A3FECabId, A56DETNroLinDet});
               // Cursor 2 is keyed by company, creation date, header id and line number. Every row
               // it returns overwrites column 11, so when a line has several codes, the last one
               // read is the one shown.
               while ( (pr_default.getStatus(2) != 101) )
               {
                  A58DETCod = P00C64_A58DETCod[0];
                  n58DETCod = P00C64_n58DETCod[0];
                  A165DETCodItemId = P00C64_A165DETCodItemId[0];
                  AV174GXLvl198 = 1;
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+11, 1, 1).Text = A58DETCod;
                  pr_default.readNext(2);
               }
               // Cursor 2 is closed before the next outer row opens it again with new keys.
               pr_default.close(2);
               // No code row was found, so column 11 is written as an empty string.
               if ( AV174GXLvl198 == 0 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+11, 1, 1).Text = "";
               }
               // Item name and description are copied as text, unchanged.
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+12, 1, 1).Text = A61DETNomItem;
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+13, 1, 1).Text = A62DETDscItem;
               // Tax indicator labels: each of 1 to 5 and 12 has its own label, 6 and 7 share "No
               // Facturable", and any other value is written as "Otros".
               if ( A59DETIndFact == 1 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Text = "Exento";
               }
               else if ( A59DETIndFact == 2 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Text = "Tasa Minima";
               }
               else if ( A59DETIndFact == 3 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Text = "Tasa Basica";
               }
               else if ( A59DETIndFact == 4 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Text = "Otra Tasa";
               }
               else if ( A59DETIndFact == 5 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Text = "Entrega Gratis";
               }
               else if ( ( A59DETIndFact == 6 ) || ( A59DETIndFact == 7 ) )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Text = "No Facturable";
               }
               else if ( A59DETIndFact == 12 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Text = "IVA SUSP";
               }
               else
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+14, 1, 1).Text = "Otros";
               }
               // Quantity is written as stored. Price, discount and surcharge are multiplied by
               // the sign chosen above.
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+15, 1, 1).Number = (double)(A63DETCantidad);
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+16, 1, 1).Text = A64DETUniMed;
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+17, 1, 1).Number = (double)(A65DETPrecioUnitario*AV56multiplicador);
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+18, 1, 1).Number = (double)(A67DETDescuentoMonto*AV56multiplicador);
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+19, 1, 1).Number = (double)(A71DETRecargoMnt*AV56multiplicador);
               // Derives net, total and VAT from the line amount. When A11 is 1 the amount already
               // includes VAT: for indicator 2 or 3, net is amount / ((100 + rate) / 100), so 122
               // at a basic rate of 22 gives a net of 100 and VAT of 22. Any other indicator keeps
               // net equal to the amount, which makes VAT 0.
               if ( A11FEIDDocMntBruto == 1 )
               {
                  if ( A59DETIndFact == 2 )
                  {
                     AV166detMontoItemNeto = A78DETMontoItem / (decimal)(((100+A43FETOTIVATasaMin)/ (decimal)(100)));
                  }
                  else if ( A59DETIndFact == 3 )
                  {
                     AV166detMontoItemNeto = A78DETMontoItem / (decimal)(((100+A44FETOTIVATasaBasica)/ (decimal)(100)));
                  }
                  else
                  {
                     AV166detMontoItemNeto = A78DETMontoItem;
                  }
                  AV167detMontoItemTotal = A78DETMontoItem;
                  AV168detIVA = (decimal)(AV167detMontoItemTotal-AV166detMontoItemNeto);
               }
               else
               {
                  // Otherwise the amount is taken as net and the total is built up from it: 100 at
                  // a minimum rate of 10 gives a total of 110 and VAT of 10. Indicators other than
                  // 2 and 3 make total equal to net, so VAT is again 0.
                  if ( A59DETIndFact == 2 )
                  {
                     AV167detMontoItemTotal = A78DETMontoItem * (decimal)(((100+A43FETOTIVATasaMin)/ (decimal)(100)));
                  }
                  else if ( A59DETIndFact == 3 )
                  {
                     AV167detMontoItemTotal = A78DETMontoItem * (decimal)(((100+A44FETOTIVATasaBasica)/ (decimal)(100)));
                  }
                  else
                  {
                     AV167detMontoItemTotal = A78DETMontoItem;
                  }
                  AV166detMontoItemNeto = A78DETMontoItem;
                  AV168detIVA = (decimal)(AV167detMontoItemTotal-AV166detMontoItemNeto);
               }
               // Net is written for every row, with the sign from AV56multiplicador applied.
               AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+20, 1, 1).Number = (double)(AV166detMontoItemNeto*AV56multiplicador);
               // VAT goes into column 21 only for indicators 2, 3 and 4. For indicator 4, both
               // branches above make net equal to total, so the value written is 0. Indicator 12
               // instead puts the whole signed line amount into column 22, the suspended VAT
               // column, and any other indicator leaves both cells empty.
               if ( A59DETIndFact == 2 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+21, 1, 1).Number = (double)(AV168detIVA*AV56multiplicador);
               }
               else if ( A59DETIndFact == 3 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+21, 1, 1).Number = (double)(AV168detIVA*AV56multiplicador);
               }
               else if ( A59DETIndFact == 4 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+21, 1, 1).Number = (double)(AV168detIVA*AV56multiplicador);
               }
               else if ( A59DETIndFact == 12 )
               {
                  AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+22, 1, 1).Number = (double)(A78DETMontoItem*AV56multiplicador);
               }
            }
            // The total column uses AV167detMontoItemTotal signed by AV56multiplicador, both set
            // earlier in this same pass.
            AV38ExcelDocument.get_Cells(AV25CellRow, AV54FirstColumn+23, 1, 1).Number = (double)(AV167detMontoItemTotal*AV56multiplicador);
            // Moves cursor 0 forward; after the last row, the while condition sees status 101 and
            // the loop ends.
            pr_default.readNext(0);
         }
         // Closes cursor 0 once every detail row has been written.
         pr_default.close(0);
         // The save result is checked by S111. If the save failed, cleanup runs and the Close
         // below is skipped, because S111 has already closed the document.
         AV38ExcelDocument.Save();
         S111 ();
         if ( returnInSub )
         {
            this.cleanup();
            return;
         }
         // Success path: closes the document, then releases connections through cleanup.
         AV38ExcelDocument.Close();
         cleanup();
      }

      /// <summary>
      /// Error check shared by the open and save steps. A non-zero ErrCode clears the file name so
      /// the caller gets no file, copies ErrDescription into the error message, closes the document
      /// and sets returnInSub so the caller stops. When ErrCode is 0, nothing changes.
      /// </summary>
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

      /// <summary>
      /// Ends the run: calls the cursor hook, then closes the connections only when this instance
      /// owns its context (IsMain), then calls exitApplication. executePrivate calls it on each of
      /// its three exit paths.
      /// </summary>
      public void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      /// <summary>
      /// Has no body, so the call from cleanup does nothing; cursors 0, 1 and 2 are each closed
      /// inside executePrivate after use.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Creates the spreadsheet object and resets strings and dates to empty and
      /// DateTime.MinValue. It allocates the one-element buffers that each cursor fills on every
      /// read and builds pr_default with them. The three lists given to DataStoreProvider belong to
      /// cursors 0, 1 and 2 in that order, and within each list a buffer's position pairs it with a
      /// cursor column, so reordering a list changes which value lands in which field.
      /// </summary>
      public override void initialize( )
      {
         // A new spreadsheet object is created for each run, since execute, executeUdp and
         // executeSubmit all call initialize before executePrivate.
         AV38ExcelDocument = new GeneXus.Office.ExcelDocumentI();
         lV50FERecRznSocRecep = "";
         scmdbuf = "";
         lV8FEAdenda = "";
         lV41FEEmiRznSoc = "";
         AV8FEAdenda = "";
         A104FECabFechaResumen = (DateTime)(DateTime.MinValue);
         A5FEIDDocSerie = "";
         A103FECabEstadoFactura = "";
         A232FEEstadoEntreEmpresas = "";
         A321FEFacturaIdUnico = "";
         A179FEAdenda = "";
         A15FEEMIRznSoc = "";
         A27FERECDocRecep = "";
         A28FERECRznSocRecep = "";
         A7FEIDDocFchEmis = (DateTime)(DateTime.MinValue);
         // Each buffer has one element because the cursors deliver a single row per read, and the
         // loops in executePrivate read index 0 only.
         P00C62_A1EmpresaId = new long[1] ;
         P00C62_A56DETNroLinDet = new short[1] ;
         P00C62_A3FECabId = new long[1] ;
         P00C62_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P00C62_A14FEEMIRUCEmisor = new long[1] ;
         P00C62_n14FEEMIRUCEmisor = new bool[] {false} ;
         P00C62_A6FEIDDocNro = new int[1] ;
         P00C62_n6FEIDDocNro = new bool[] {false} ;
         P00C62_A5FEIDDocSerie = new string[] {""} ;
         P00C62_n5FEIDDocSerie = new bool[] {false} ;
         P00C62_A4FEIDDocTipoCFE = new short[1] ;
         P00C62_n4FEIDDocTipoCFE = new bool[] {false} ;
         P00C62_A518FEIDDOCIndPagCta3ros = new short[1] ;
         P00C62_n518FEIDDOCIndPagCta3ros = new bool[] {false} ;
         P00C62_A519FEIDDOCIndCobPropia = new short[1] ;
         P00C62_n519FEIDDOCIndCobPropia = new bool[] {false} ;
         P00C62_A384FERespuestaConfirmada = new bool[] {false} ;
         P00C62_n384FERespuestaConfirmada = new bool[] {false} ;
         P00C62_A21FEEMICdgDGISucur = new short[1] ;
         P00C62_n21FEEMICdgDGISucur = new bool[] {false} ;
         P00C62_A310FEFacturaEsExterna = new short[1] ;
         P00C62_n310FEFacturaEsExterna = new bool[] {false} ;
         P00C62_A27FERECDocRecep = new string[] {""} ;
         P00C62_n27FERECDocRecep = new bool[] {false} ;
         P00C62_A28FERECRznSocRecep = new string[] {""} ;
         P00C62_n28FERECRznSocRecep = new bool[] {false} ;
         P00C62_A15FEEMIRznSoc = new string[] {""} ;
         P00C62_n15FEEMIRznSoc = new bool[] {false} ;
         P00C62_A179FEAdenda = new string[] {""} ;
         P00C62_n179FEAdenda = new bool[] {false} ;
         P00C62_A321FEFacturaIdUnico = new string[] {""} ;
         P00C62_n321FEFacturaIdUnico = new bool[] {false} ;
         P00C62_A232FEEstadoEntreEmpresas = new string[] {""} ;
         P00C62_n232FEEstadoEntreEmpresas = new bool[] {false} ;
         P00C62_A103FECabEstadoFactura = new string[] {""} ;
         P00C62_n103FECabEstadoFactura = new bool[] {false} ;
         P00C62_A104FECabFechaResumen = new DateTime[] {DateTime.MinValue} ;
         P00C62_n104FECabFechaResumen = new bool[] {false} ;
         P00C62_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P00C62_n7FEIDDocFchEmis = new bool[] {false} ;
         P00C62_A517FEIDDOCSecProf = new short[1] ;
         P00C62_n517FEIDDOCSecProf = new bool[] {false} ;
         P00C62_A12FEIDDocFmaPago = new short[1] ;
         P00C62_n12FEIDDocFmaPago = new bool[] {false} ;
         P00C62_A34FETOTTpoMoneda = new string[] {""} ;
         P00C62_n34FETOTTpoMoneda = new bool[] {false} ;
         P00C62_A35FETOTTpoCambio = new decimal[1] ;
         P00C62_n35FETOTTpoCambio = new bool[] {false} ;
         P00C62_A61DETNomItem = new string[] {""} ;
         P00C62_n61DETNomItem = new bool[] {false} ;
         P00C62_A62DETDscItem = new string[] {""} ;
         P00C62_n62DETDscItem = new bool[] {false} ;
         P00C62_A59DETIndFact = new short[1] ;
         P00C62_n59DETIndFact = new bool[] {false} ;
         P00C62_A63DETCantidad = new decimal[1] ;
         P00C62_n63DETCantidad = new bool[] {false} ;
         P00C62_A64DETUniMed = new string[] {""} ;
         P00C62_n64DETUniMed = new bool[] {false} ;
         P00C62_A65DETPrecioUnitario = new decimal[1] ;
         P00C62_n65DETPrecioUnitario = new bool[] {false} ;
         P00C62_A67DETDescuentoMonto = new decimal[1] ;
         P00C62_n67DETDescuentoMonto = new bool[] {false} ;
         P00C62_A71DETRecargoMnt = new decimal[1] ;
         P00C62_n71DETRecargoMnt = new bool[] {false} ;
         P00C62_A11FEIDDocMntBruto = new short[1] ;
         P00C62_n11FEIDDocMntBruto = new bool[] {false} ;
         P00C62_A43FETOTIVATasaMin = new decimal[1] ;
         P00C62_n43FETOTIVATasaMin = new bool[] {false} ;
         P00C62_A78DETMontoItem = new decimal[1] ;
         P00C62_n78DETMontoItem = new bool[] {false} ;
         P00C62_A44FETOTIVATasaBasica = new decimal[1] ;
         P00C62_n44FETOTIVATasaBasica = new bool[] {false} ;
         A2FEFechaAlta = (DateTime)(DateTime.MinValue);
         A34FETOTTpoMoneda = "";
         A61DETNomItem = "";
         A62DETDscItem = "";
         A64DETUniMed = "";
         // Buffers for cursor 1; only the first matching row is ever read into them.
         P00C63_A487CFERecTipoCFE = new short[1] ;
         P00C63_A477CFERecSerie = new string[] {""} ;
         P00C63_A478CFERecNro = new long[1] ;
         P00C63_A479CFERecRUCEmisor = new long[1] ;
         P00C63_A1EmpresaId = new long[1] ;
         A477CFERecSerie = "";
         GXt_dtime1 = (DateTime)(DateTime.MinValue);
         AV169FETOTTpoMoneda = "";
         // Buffers for cursor 2, the per-line code lookup whose result fills column 11.
         P00C64_A1EmpresaId = new long[1] ;
         P00C64_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P00C64_A3FECabId = new long[1] ;
         P00C64_A56DETNroLinDet = new short[1] ;
         P00C64_A58DETCod = new string[] {""} ;
         P00C64_n58DETCod = new bool[] {false} ;
         P00C64_A165DETCodItemId = new short[1] ;
         A58DETCod = "";
         pr_default = new DataStoreProvider(context, new exportwwfacturaelectronicadetalle__default(),
            new Object[][] {
                new Object[] {
               P00C62_A1EmpresaId, P00C62_A56DETNroLinDet, P00C62_A3FECabId, P00C62_A2FEFechaAlta, P00C62_A14FEEMIRUCEmisor, P00C62_n14FEEMIRUCEmisor, P00C62_A6FEIDDocNro, P00C62_n6FEIDDocNro, P00C62_A5FEIDDocSerie, P00C62_n5FEIDDocSerie,
               P00C62_A4FEIDDocTipoCFE, P00C62_n4FEIDDocTipoCFE, P00C62_A518FEIDDOCIndPagCta3ros, P00C62_n518FEIDDOCIndPagCta3ros, P00C62_A519FEIDDOCIndCobPropia, P00C62_n519FEIDDOCIndCobPropia, P00C62_A384FERespuestaConfirmada,P00C62_n384FERespuestaConfirmada, P00C62_A21FEEMICdgDGISucur, P00C62_n21FEEMICdgDGISucur,
               P00C62_A310FEFacturaEsExterna, P00C62_n310FEFacturaEsExterna, P00C62_A27FERECDocRecep, P00C62_n27FERECDocRecep, P00C62_A28FERECRznSocRecep, P00C62_n28FERECRznSocRecep, P00C62_A15FEEMIRznSoc, P00C62_n15FEEMIRznSoc, P00C62_A179FEAdenda, P00C62_n179FEAdenda,
               P00C62_A321FEFacturaIdUnico, P00C62_n321FEFacturaIdUnico, P00C62_A232FEEstadoEntreEmpresas, P00C62_n232FEEstadoEntreEmpresas, P00C62_A103FECabEstadoFactura, P00C62_n103FECabEstadoFactura, P00C62_A104FECabFechaResumen, P00C62_n104FECabFechaResumen, P00C62_A7FEIDDocFchEmis, P00C62_n7FEIDDocFchEmis,
               P00C62_A517FEIDDOCSecProf, P00C62_n517FEIDDOCSecProf, P00C62_A12FEIDDocFmaPago, P00C62_n12FEIDDocFmaPago, P00C62_A34FETOTTpoMoneda, P00C62_n34FETOTTpoMoneda, P00C62_A35FETOTTpoCambio, P00C62_n35FETOTTpoCambio, P00C62_A61DETNomItem, P00C62_n61DETNomItem,
               P00C62_A62DETDscItem, P00C62_n62DETDscItem, P00C62_A59DETIndFact, P00C62_n59DETIndFact, P00C62_A63DETCantidad, P00C62_n63DETCantidad, P00C62_A64DETUniMed, P00C62_n64DETUniMed, P00C62_A65DETPrecioUnitario, P00C62_n65DETPrecioUnitario,
               P00C62_A67DETDescuentoMonto, P00C62_n67DETDescuentoMonto, P00C62_A71DETRecargoMnt, P00C62_n71DETRecargoMnt, P00C62_A11FEIDDocMntBruto, P00C62_n11FEIDDocMntBruto, P00C62_A43FETOTIVATasaMin, P00C62_n43FETOTIVATasaMin, P00C62_A78DETMontoItem, P00C62_n78DETMontoItem,
               P00C62_A44FETOTIVATasaBasica, P00C62_n44FETOTIVATasaBasica
               }
               , new Object[] {
               P00C63_A487CFERecTipoCFE, P00C63_A477CFERecSerie, P00C63_A478CFERecNro, P00C63_A479CFERecRUCEmisor, P00C63_A1EmpresaId
               }
               , new Object[] {
               P00C64_A1EmpresaId, P00C64_A2FEFechaAlta, P00C64_A3FECabId, P00C64_A56DETNroLinDet, P00C64_A58DETCod, P00C64_n58DETCod, P00C64_A165DETCodItemId
               }
            }
         );
         // Resets the context's error code to 0 before the run starts.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Current sheet row: 1 for the header, then incremented once for each detail line that
      /// cursor 0 returns.
      /// </summary>
      private int AV25CellRow ;
      /// <summary>
      /// Column of the first field; each cell column is this value plus an offset from 0 to 23.
      /// </summary>
      private int AV54FirstColumn ;
      /// <summary>
      /// Random number that becomes part of the output file name.
      /// </summary>
      private int AV89Random ;
      private short AV48FEIDDocTipoCFE ;
      private short AV109SucursalCodDgiSuc ;
      private short AV51Ferespuestaconfirmada ;
      private short A4FEIDDocTipoCFE ;
      private short A310FEFacturaEsExterna ;
      private short A21FEEMICdgDGISucur ;
      private short A519FEIDDOCIndCobPropia ;
      private short A518FEIDDOCIndPagCta3ros ;
      private short A56DETNroLinDet ;
      private short A517FEIDDOCSecProf ;
      private short A12FEIDDocFmaPago ;
      private short A59DETIndFact ;
      private short A11FEIDDocMntBruto ;
      /// <summary>
      /// Set to 1 when cursor 1 returned a row for the current detail line, and left at 0
      /// otherwise.
      /// </summary>
      private short AV173GXLvl103 ;
      private short A487CFERecTipoCFE ;
      /// <summary>
      /// Sign applied to the money columns: -1 for the ten negated type codes and 1 otherwise,
      /// chosen again for each row.
      /// </summary>
      private short AV56multiplicador ;
      /// <summary>
      /// Set to 1 when cursor 2 returned at least one code row for the current line.
      /// </summary>
      private short AV174GXLvl198 ;
      private short A165DETCodItemId ;
      private int AV46FEIDDocNro ;
      private int A6FEIDDocNro ;
      private long AV28empresaID ;
      private long AV40FECabIdFiltro ;
      private long AV142TipoDocumento ;
      private long A3FECabId ;
      private long A14FEEMIRUCEmisor ;
      private long A1EmpresaId ;
      private long A478CFERecNro ;
      private long A479CFERecRUCEmisor ;
      private decimal A35FETOTTpoCambio ;
      private decimal A63DETCantidad ;
      private decimal A65DETPrecioUnitario ;
      private decimal A67DETDescuentoMonto ;
      private decimal A71DETRecargoMnt ;
      private decimal A43FETOTIVATasaMin ;
      private decimal A78DETMontoItem ;
      private decimal A44FETOTIVATasaBasica ;
      private decimal AV52FETOTTpoCambio ;
      /// <summary>
      /// Net amount of the current line, recomputed for each row from A78DETMontoItem and the rate
      /// chosen by the tax indicator.
      /// </summary>
      private decimal AV166detMontoItemNeto ;
      /// <summary>
      /// Total of the current line including VAT, written signed to the last column.
      /// </summary>
      private decimal AV167detMontoItemTotal ;
      /// <summary>
      /// Difference between total and net for the current line, written only for indicators 2, 3
      /// and 4.
      /// </summary>
      private decimal AV168detIVA ;
      private string AV39FECabEstadoFactura ;
      private string AV42FEEstadoEntreEmpresas ;
      private string AV100soloConError ;
      private string scmdbuf ;
      private string A103FECabEstadoFactura ;
      private string A232FEEstadoEntreEmpresas ;
      private DateTime GXt_dtime1 ;
      private DateTime AV44FEFechaAltafin ;
      private DateTime AV45FEFechaAltaIni ;
      private DateTime AV117FEFechaResumenIni ;
      private DateTime AV116FEFechaResumenFin ;
      private DateTime A104FECabFechaResumen ;
      private DateTime A7FEIDDocFchEmis ;
      private DateTime A2FEFechaAlta ;
      private bool AV26ComprobantesExternos ;
      /// <summary>
      /// Set by S111 on a spreadsheet error; executePrivate checks it after each S111 call and
      /// stops when it is true.
      /// </summary>
      private bool returnInSub ;
      private bool A384FERespuestaConfirmada ;
      /// <summary>
      /// Each n field marks a null for the attribute of the same number, copied from the matching
      /// buffer flag on every read.
      /// </summary>
      private bool n14FEEMIRUCEmisor ;
      private bool n6FEIDDocNro ;
      private bool n5FEIDDocSerie ;
      private bool n4FEIDDocTipoCFE ;
      private bool n518FEIDDOCIndPagCta3ros ;
      private bool n519FEIDDOCIndCobPropia ;
      private bool n384FERespuestaConfirmada ;
      private bool n21FEEMICdgDGISucur ;
      private bool n310FEFacturaEsExterna ;
      private bool n27FERECDocRecep ;
      private bool n28FERECRznSocRecep ;
      private bool n15FEEMIRznSoc ;
      private bool n179FEAdenda ;
      private bool n321FEFacturaIdUnico ;
      private bool n232FEEstadoEntreEmpresas ;
      private bool n103FECabEstadoFactura ;
      private bool n104FECabFechaResumen ;
      private bool n7FEIDDocFchEmis ;
      private bool n517FEIDDOCSecProf ;
      private bool n12FEIDDocFmaPago ;
      private bool n34FETOTTpoMoneda ;
      private bool n35FETOTTpoCambio ;
      private bool n61DETNomItem ;
      private bool n62DETDscItem ;
      private bool n59DETIndFact ;
      private bool n63DETCantidad ;
      private bool n64DETUniMed ;
      private bool n65DETPrecioUnitario ;
      private bool n67DETDescuentoMonto ;
      private bool n71DETRecargoMnt ;
      private bool n11FEIDDocMntBruto ;
      private bool n43FETOTIVATasaMin ;
      private bool n78DETMontoItem ;
      private bool n44FETOTIVATasaBasica ;
      /// <summary>
      /// Result of the cursor 1 lookup for the current row; true for rows that skip the lookup.
      /// </summary>
      private bool AV165load ;
      private bool n58DETCod ;
      private string AV41FEEmiRznSoc ;
      private string AV43FEFacturaIDUnico ;
      private string AV47FEIDDocSerie ;
      private string AV49FERECDOCRECEP ;
      private string AV50FERecRznSocRecep ;
      private string AV128InformeDGI ;
      /// <summary>
      /// Name of the output file, returned to the caller, or empty after a spreadsheet error.
      /// </summary>
      private string AV53Filename ;
      /// <summary>
      /// Pattern forms of three text filters, built in executePrivate by trimming and padding with
      /// '%' to the field width.
      /// </summary>
      private string lV50FERecRznSocRecep ;
      private string lV8FEAdenda ;
      private string lV41FEEmiRznSoc ;
      private string AV8FEAdenda ;
      private string A5FEIDDocSerie ;
      private string A321FEFacturaIdUnico ;
      private string A179FEAdenda ;
      private string A15FEEMIRznSoc ;
      private string A27FERECDocRecep ;
      private string A28FERECRznSocRecep ;
      private string A34FETOTTpoMoneda ;
      private string A61DETNomItem ;
      private string A62DETDscItem ;
      private string A64DETUniMed ;
      private string A477CFERecSerie ;
      private string AV169FETOTTpoMoneda ;
      private string A58DETCod ;
      /// <summary>
      /// Error text returned to the caller, filled by S111 from the spreadsheet's error
      /// description.
      /// </summary>
      private string AV37ErrorMessage ;
      /// <summary>
      /// Data stores looked up by name in both constructors.
      /// </summary>
      private IGxDataStore dsCouldAPP ;
      private IGxDataStore dsDefault ;
      private long aP0_empresaID ;
      private string aP1_FECabEstadoFactura ;
      private string aP2_FEEmiRznSoc ;
      private string aP3_FEEstadoEntreEmpresas ;
      private string aP4_FEFacturaIDUnico ;
      private DateTime aP5_FEFechaAltafin ;
      private DateTime aP6_FEFechaAltaIni ;
      private DateTime aP7_FEFechaResumenIni ;
      private DateTime aP8_FEFechaResumenFin ;
      private int aP9_FEIDDocNro ;
      private string aP10_FEIDDocSerie ;
      private short aP11_FEIDDocTipoCFE ;
      private string aP12_FERECDOCRECEP ;
      private string aP13_FERecRznSocRecep ;
      private short aP14_SucursalCodDgiSuc ;
      private long aP15_FECabIdFiltro ;
      private string aP16_soloConError ;
      private short aP17_Ferespuestaconfirmada ;
      private bool aP18_ComprobantesExternos ;
      private long aP22_TipoDocumento ;
      /// <summary>
      /// Data store provider for the three cursors, built in initialize: index 0 is the detail
      /// query, 1 the lookup for external rows and 2 the item code query.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-row buffers filled by cursor 0 on each read and copied into the A and n fields at
      /// the top of the loop.
      /// </summary>
      private long[] P00C62_A1EmpresaId ;
      private short[] P00C62_A56DETNroLinDet ;
      private long[] P00C62_A3FECabId ;
      private DateTime[] P00C62_A2FEFechaAlta ;
      private long[] P00C62_A14FEEMIRUCEmisor ;
      private bool[] P00C62_n14FEEMIRUCEmisor ;
      private int[] P00C62_A6FEIDDocNro ;
      private bool[] P00C62_n6FEIDDocNro ;
      private string[] P00C62_A5FEIDDocSerie ;
      private bool[] P00C62_n5FEIDDocSerie ;
      private short[] P00C62_A4FEIDDocTipoCFE ;
      private bool[] P00C62_n4FEIDDocTipoCFE ;
      private short[] P00C62_A518FEIDDOCIndPagCta3ros ;
      private bool[] P00C62_n518FEIDDOCIndPagCta3ros ;
      private short[] P00C62_A519FEIDDOCIndCobPropia ;
      private bool[] P00C62_n519FEIDDOCIndCobPropia ;
      private bool[] P00C62_A384FERespuestaConfirmada ;
      private bool[] P00C62_n384FERespuestaConfirmada ;
      private short[] P00C62_A21FEEMICdgDGISucur ;
      private bool[] P00C62_n21FEEMICdgDGISucur ;
      private short[] P00C62_A310FEFacturaEsExterna ;
      private bool[] P00C62_n310FEFacturaEsExterna ;
      private string[] P00C62_A27FERECDocRecep ;
      private bool[] P00C62_n27FERECDocRecep ;
      private string[] P00C62_A28FERECRznSocRecep ;
      private bool[] P00C62_n28FERECRznSocRecep ;
      private string[] P00C62_A15FEEMIRznSoc ;
      private bool[] P00C62_n15FEEMIRznSoc ;
      private string[] P00C62_A179FEAdenda ;
      private bool[] P00C62_n179FEAdenda ;
      private string[] P00C62_A321FEFacturaIdUnico ;
      private bool[] P00C62_n321FEFacturaIdUnico ;
      private string[] P00C62_A232FEEstadoEntreEmpresas ;
      private bool[] P00C62_n232FEEstadoEntreEmpresas ;
      private string[] P00C62_A103FECabEstadoFactura ;
      private bool[] P00C62_n103FECabEstadoFactura ;
      private DateTime[] P00C62_A104FECabFechaResumen ;
      private bool[] P00C62_n104FECabFechaResumen ;
      private DateTime[] P00C62_A7FEIDDocFchEmis ;
      private bool[] P00C62_n7FEIDDocFchEmis ;
      private short[] P00C62_A517FEIDDOCSecProf ;
      private bool[] P00C62_n517FEIDDOCSecProf ;
      private short[] P00C62_A12FEIDDocFmaPago ;
      private bool[] P00C62_n12FEIDDocFmaPago ;
      private string[] P00C62_A34FETOTTpoMoneda ;
      private bool[] P00C62_n34FETOTTpoMoneda ;
      private decimal[] P00C62_A35FETOTTpoCambio ;
      private bool[] P00C62_n35FETOTTpoCambio ;
      private string[] P00C62_A61DETNomItem ;
      private bool[] P00C62_n61DETNomItem ;
      private string[] P00C62_A62DETDscItem ;
      private bool[] P00C62_n62DETDscItem ;
      private short[] P00C62_A59DETIndFact ;
      private bool[] P00C62_n59DETIndFact ;
      private decimal[] P00C62_A63DETCantidad ;
      private bool[] P00C62_n63DETCantidad ;
      private string[] P00C62_A64DETUniMed ;
      private bool[] P00C62_n64DETUniMed ;
      private decimal[] P00C62_A65DETPrecioUnitario ;
      private bool[] P00C62_n65DETPrecioUnitario ;
      private decimal[] P00C62_A67DETDescuentoMonto ;
      private bool[] P00C62_n67DETDescuentoMonto ;
      private decimal[] P00C62_A71DETRecargoMnt ;
      private bool[] P00C62_n71DETRecargoMnt ;
      private short[] P00C62_A11FEIDDocMntBruto ;
      private bool[] P00C62_n11FEIDDocMntBruto ;
      private decimal[] P00C62_A43FETOTIVATasaMin ;
      private bool[] P00C62_n43FETOTIVATasaMin ;
      private decimal[] P00C62_A78DETMontoItem ;
      private bool[] P00C62_n78DETMontoItem ;
      private decimal[] P00C62_A44FETOTIVATasaBasica ;
      private bool[] P00C62_n44FETOTIVATasaBasica ;
      /// <summary>
      /// Single-row buffers filled by cursor 1.
      /// </summary>
      private short[] P00C63_A487CFERecTipoCFE ;
      private string[] P00C63_A477CFERecSerie ;
      private long[] P00C63_A478CFERecNro ;
      private long[] P00C63_A479CFERecRUCEmisor ;
      private long[] P00C63_A1EmpresaId ;
      /// <summary>
      /// Single-row buffers filled by cursor 2, read once per returned code row.
      /// </summary>
      private long[] P00C64_A1EmpresaId ;
      private DateTime[] P00C64_A2FEFechaAlta ;
      private long[] P00C64_A3FECabId ;
      private short[] P00C64_A56DETNroLinDet ;
      private string[] P00C64_A58DETCod ;
      private bool[] P00C64_n58DETCod ;
      private short[] P00C64_A165DETCodItemId ;
      private string aP19_Filename ;
      private string aP20_ErrorMessage ;
      /// <summary>
      /// Spreadsheet being written; it is opened in executePrivate and closed either there on
      /// success or in S111 on error.
      /// </summary>
      private GeneXus.Office.ExcelDocumentI AV38ExcelDocument ;
   }

}
