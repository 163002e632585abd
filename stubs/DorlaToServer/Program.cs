// Stand-in: the vendor's web services can't be had; this small server of our own answers the client's calls.
namespace DorlaToServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
