// Stand-in for the maker's service: starts it by hand (StandInServer.exe [port] [folder]) until Enter.
using System;
using System.IO;

namespace StandInServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8733;
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            using (Host host = new Host(port, folder))
            {
                host.Start();
                Console.WriteLine("sign-in:  http://127.0.0.1:{0}{1}", port, Host.LogonPath);
                Console.WriteLine("service:  http://127.0.0.1:{0}/ServerFace", port);
                Console.WriteLine("folder:   {0}", Path.GetFullPath(folder));
                Console.WriteLine("Enter stops it.");
                if (Console.ReadLine() == null)
                {
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                }
            }
            return 0;
        }
    }
}
