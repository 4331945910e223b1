namespace GeneXus.Programs {
   /// <summary>The receiver's answer to the entre-empresas envelope as a file download.</summary>
   public class adownloadacksobreee : adownloadsobrexml
   {
      public adownloadacksobreee( ) : base("ADownloadACKSobreEE", "SELECT SobreEERespuestaXML FROM SobreEE WHERE EmpresaId = ? and SobreEEId = ? and EmpresaId = ?", "No existe el sobre entre empresas.", "El sobre entre empresas no tiene respuesta guardada.", "ACKSobreEE_")
      {
      }
   }
}
