// Stand-in for the back office (see BackOfficeServer.cs): runs the server until the process is stopped.
// mono BackOfficeStandIn.exe --port 18081 --version 1.0.0.0 [--update-file PATH]
using System;
using System.Threading;

namespace BackOfficeStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 18081;
            string version = "1.0.0.0";
            string updateFile = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--version": version = args[i + 1]; break;
                    case "--update-file": updateFile = args[i + 1]; break;
                }
            }

            var server = new BackOfficeServer(version, updateFile);
            server.Start(port);
            Console.WriteLine("Back-office stand-in on " + server.BaseUrl + " (latest version " + version + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
