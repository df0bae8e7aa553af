// The trading server stand-in as a console program: mono TradingServer.exe
using System;
using System.Configuration;
using System.Threading;

namespace TradingServer
{
    internal static class Program
    {
        /// <summary>
        /// Ports, user file, password salt, fill delay, record file and algo environment name come
        /// from the program's settings (TradingServer.exe.config); it runs until Ctrl+C.
        /// </summary>
        private static void Main()
        {
            var settings = ConfigurationManager.AppSettings;
            int managingPort = int.Parse(settings["ManagingPort"]);
            int tradingPort = int.Parse(settings["TradingPort"]);
            int queryPort = int.Parse(settings["QueryPort"]);
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            using (var server = new Server(managingPort, tradingPort, queryPort, settings["UserFile"],
                settings["PasswordSalt"], int.Parse(settings["FillDelayMs"]), settings["RecordFile"]))
            {
                server.Start();
                int algoQueryPort = int.Parse(settings["AlgoQueryPort"]);
                server.StartAlgoQuery(algoQueryPort, settings["AlgoEnvName"]);
                Console.WriteLine("Managing at tcp://127.0.0.1:{0}, trading at tcp://127.0.0.1:{1}, query at tcp://127.0.0.1:{2}, algo query at http://127.0.0.1:{3}",
                    managingPort, tradingPort, queryPort, algoQueryPort);
                stop.WaitOne();
            }
        }
    }
}
