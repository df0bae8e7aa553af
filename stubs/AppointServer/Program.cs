// The appointment-centre stand-in as a console program: mono AppointServer.exe
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace AppointServer
{
    internal static class Program
    {
        /// <summary>
        /// Port, data file and login signing key come from the program's settings
        /// (AppointServer.exe.config); it runs until Ctrl+C.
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
            string appointFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings["AppointFile"]);
            using (var server = new Server(port, appointFile, settings["SignKey"]))
            {
                server.Start();
                Console.WriteLine("Appointment centre at 127.0.0.1:{0}", server.Port);
                stop.WaitOne();
            }
        }
    }
}
