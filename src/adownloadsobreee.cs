namespace GeneXus.Programs {
   /// <summary>The entre-empresas envelope's XML as it was sent as a file download.</summary>
   public class adownloadsobreee : adownloadsobrexml
   {
      public adownloadsobreee( ) : base("ADownloadSobreEE", "SELECT SobreEEXML FROM SobreEE WHERE EmpresaId = ? and SobreEEId = ? and EmpresaId = ?", "No existe el sobre entre empresas.", "El sobre entre empresas no tiene XML guardado.", "SobreEE_")
      {
      }
   }
}
