namespace GeneXus.Programs {
   /// <summary>The DGI's answer to the Sobre as a file download.</summary>
   public class adownloadacksobre : adownloadsobrexml
   {
      public adownloadacksobre( ) : base("ADownloadACKSobre", "SELECT SobreRespuestaXML FROM Sobre WHERE EmpresaId = ? and SobreId = ? and EmpresaId = ?", "No existe el sobre.", "El sobre no tiene respuesta de DGI guardada.", "ACKSobre_")
      {
      }
   }
}
