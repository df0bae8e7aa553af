// The market-data server stand-in as a console program: mono MarketDataServer.exe
using System;
using System.Configuration;
using System.Threading;

namespace MarketDataServer
{
    internal static class Program
    {
        /// <summary>
        /// Port, quote file and publishing interval come from the program's settings
        /// (MarketDataServer.exe.config); it runs until Ctrl+C.
        /// </summary>
        private static void Main()
        {
            var settings = ConfigurationManager.AppSettings;
            int port = int.Parse(settings["Port"]);
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            using (var server = new Server(port, settings["QuoteFile"], int.Parse(settings["PublishIntervalMs"])))
            {
                server.Start();
                Console.WriteLine("Market data at tcp://127.0.0.1:{0}", port);
                stop.WaitOne();
            }
        }
    }
}
