using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace GALRETRA.Tests.Managing
{
    using com.galretra.api;
    using com.galretra.api.managing;

    /// <summary>
    /// The trading server stand-in on free 127.0.0.1 ports, with user 1001 (password 123456)
    /// holding the given trade units, 1,000,000 in cash each, and a ManagingConnection that the
    /// test's spi is registered on.
    /// </summary>
    public abstract class TradingServerSession : IDisposable
    {
        protected static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

        protected readonly string userFile = Path.GetTempFileName();
        protected TradingServer.Server server;
        protected readonly ManagingConnection connection = new ManagingConnection();

        protected TradingServerSession(ManagingSpi spi, params int[] tradeUnits)
        {
            File.WriteAllLines(userFile, tradeUnits.Select(unit => "1001,123456,Trade," + unit + ",1000000"));
            connection.Register(spi);
        }

        public void Dispose()
        {
            if (connection.IsLogin)
            {
                connection.Logout();
            }
            server?.Dispose();
            File.Delete(userFile);
        }

        /// <summary>
        /// The server fills orders after fillDelayMs; the password salt is the one the API
        /// encrypts with.
        /// </summary>
        protected void StartServer(int fillDelayMs)
        {
            int managingPort = FreePort(), tradingPort = FreePort(), queryPort = FreePort();
            server = new TradingServer.Server(managingPort, tradingPort, queryPort, userFile, "GALRETRA", fillDelayMs);
            server.Start();
            connection.Login(new TRXLoginRequest
            {
                ClientId = 1001,
                Password = "123456",
                LoginURL = "127.0.0.1:" + managingPort,
                IP = "127.0.0.1",
                MAC = "00-00-00-00-00-00",
                HardDrive = "disk",
                Text = ""
            });
            Assert.True(connection.IsLogin);
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
