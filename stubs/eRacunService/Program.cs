// Stand-in for the ePoslovanje and moj-eRačun web services (neither can be reached here; see README):
// starts ERacunServer on http://127.0.0.1:PORT/ and serves until the process is ended (Ctrl+C).
// Usage: eRacunService.exe PORT [Username=...] [Password=...] [ApiKey=...]
using System;
using System.Threading;

namespace eRacunService
{
	public static class Program
	{
		public static int Main(string[] pArgs)
		{
			if (pArgs.Length < 1 || !int.TryParse(pArgs[0], out int lPort))
			{
				Console.Error.WriteLine("Usage: eRacunService.exe PORT [Username=...] [Password=...] [ApiKey=...]");
				return 1;
			}

			var lServer = new ERacunServer(lPort);
			for (int i = 1; i < pArgs.Length; i++)
			{
				int lPos = pArgs[i].IndexOf('=');
				string lName = lPos > 0 ? pArgs[i].Substring(0, lPos) : pArgs[i];
				string lValue = lPos > 0 ? pArgs[i].Substring(lPos + 1) : "";
				switch (lName.ToUpperInvariant())
				{
					case "USERNAME": lServer.Username = lValue; break;
					case "PASSWORD": lServer.Password = lValue; break;
					case "APIKEY": lServer.ApiKey = lValue; break;
					default: Console.Error.WriteLine("Unknown argument: " + pArgs[i]); return 1;
				}
			}

			lServer.Start();
			Console.WriteLine("eRacunService listening on http://127.0.0.1:" + lPort + "/ (Username=" + lServer.Username + ", ApiKey=" + lServer.ApiKey + ")");
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
