namespace GeneXus.Programs {
   /// <summary>The receiver's answer for the entre-empresas envelope's CFEs as a file download.</summary>
   public class adownloadackcfesobreee : adownloadsobrexml
   {
      public adownloadackcfesobreee( ) : base("ADownloadACKCFESobreEE", "SELECT SobreEERespuestaCFEXML FROM SobreEE WHERE EmpresaId = ? and SobreEEId = ? and EmpresaId = ?", "No existe el sobre entre empresas.", "El sobre entre empresas no tiene respuesta para sus CFE guardada.", "ACKCFEEE_")
      {
      }
   }
}
