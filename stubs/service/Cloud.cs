// Stand-in for the cloud application's web service. Compile-only shell: filled by the issue
// "Synchronise an invoice with the cloud application".
namespace StubService
{
   public static class Cloud
   {
      public static string Handle( string operation, string body ) { return null; }
   }
}
