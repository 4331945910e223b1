// Stand-in for the DGI's reception web service. Compile-only shell: filled by the issue
// "Sign, envelope, send to DGI and ask for its answer".
namespace StubService
{
   public static class Dgi
   {
      public static string Handle( string operation, string body ) { return null; }
   }
}
