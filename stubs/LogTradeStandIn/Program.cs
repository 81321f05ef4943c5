// Console host for the LogTrade stand-in (see LogTradeServer.cs): mono LogTradeStandIn.exe --port 18082
namespace LogTradeStandIn
{
    using System;
    using System.Threading;

    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 18082;
            int i = Array.IndexOf(args, "--port");
            if (i >= 0 && i + 1 < args.Length)
            {
                port = int.Parse(args[i + 1]);
            }
            var server = new LogTradeServer();
            server.Start(port);
            Console.WriteLine("LogTrade stand-in: " + server.DistributionUrl + " and " + server.ControlTowerUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
