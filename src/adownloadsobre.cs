namespace GeneXus.Programs {
   /// <summary>The Sobre's XML as it was sent to the DGI as a file download.</summary>
   public class adownloadsobre : adownloadsobrexml
   {
      public adownloadsobre( ) : base("ADownloadSobre", "SELECT SobreXML FROM Sobre WHERE EmpresaId = ? and SobreId = ? and EmpresaId = ?", "No existe el sobre.", "El sobre no tiene XML guardado.", "Sobre_")
      {
      }
   }
}
