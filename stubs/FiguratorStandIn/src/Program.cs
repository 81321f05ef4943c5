// Console host of the Figurator stand-in (see FiguratorStandInServer.cs):
//   mono FiguratorStandIn.exe [--port 18083] [--data figurator-data.json]
using System;
using System.Threading;

namespace FiguratorStandIn
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = 18083;
			string dataFile = null;
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--port")
				{
					port = int.Parse(args[i + 1]);
				}
				else if (args[i] == "--data")
				{
					dataFile = args[i + 1];
				}
			}

			var server = new FiguratorStandInServer(dataFile);
			server.Start(port);
			Console.WriteLine("Figurator stand-in listening on " + server.BaseUrl);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
