namespace GeneXus.Programs {
   /// <summary>The DGI's answer for the Sobre's CFEs as a file download.</summary>
   public class adownloadackcfesobre : adownloadsobrexml
   {
      public adownloadackcfesobre( ) : base("ADownloadACKCFESobre", "SELECT SobreRespuestaCFEXML FROM Sobre WHERE EmpresaId = ? and SobreId = ? and EmpresaId = ?", "No existe el sobre.", "El sobre no tiene respuesta de DGI para sus CFE guardada.", "ACKCFE_")
      {
      }
   }
}
