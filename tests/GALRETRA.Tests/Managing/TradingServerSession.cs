using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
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
        protected static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

        protected readonly string userFile = Path.GetTempFileName();
        protected TradingServer.Server server;
        protected readonly ManagingConnection connection = new ManagingConnection();
        protected readonly ManagingConnectionTests.Spi spi;

        static TradingServerSession()
        {
            // Each RequestClientSocket keeps a pool thread for its send queue as long as the process
            // runs (the queue is never completed); over the whole run they add up, and Mono's pool
            // would grow too slowly for the answers to come back in time.
            ThreadPool.SetMinThreads(512, 512);
        }

        protected TradingServerSession(ManagingConnectionTests.Spi spi, params int[] tradeUnits)
        {
            File.WriteAllLines(userFile, tradeUnits.Select(unit => "1001,123456,Trade," + unit + ",1000000"));
            this.spi = spi;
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
        /// The server fills orders after fillDelayMs and starts with the records of recordFile, if
        /// any; the password salt is the one the API encrypts with. Returns the managing port, for
        /// the logins of other users.
        /// </summary>
        protected int StartServer(int fillDelayMs, string recordFile = null)
        {
            int managingPort = FreePort(), tradingPort = FreePort(), queryPort = FreePort();
            server = new TradingServer.Server(managingPort, tradingPort, queryPort, userFile, "GALRETRA", fillDelayMs, recordFile);
            server.Start();
            connection.Login(LoginRequest(managingPort));
            Assert.True(connection.IsLogin);
            return managingPort;
        }

        /// <summary>
        /// User 1001's login at the managing port.
        /// </summary>
        internal static TRXLoginRequest LoginRequest(int managingPort)
        {
            return new TRXLoginRequest
            {
                ClientId = 1001,
                Password = "123456",
                LoginURL = "127.0.0.1:" + managingPort,
                IP = "127.0.0.1",
                MAC = "00-00-00-00-00-00",
                HardDrive = "disk",
                Text = ""
            };
        }

        /// <summary>
        /// The latest message of the queue that matches, once one has come.
        /// </summary>
        protected static T Reply<T>(ConcurrentQueue<T> queue, Func<T, bool> match)
        {
            Assert.True(SpinWait.SpinUntil(() => queue.Any(match), Wait));
            return queue.Last(match);
        }

        protected TRXOrderReport WaitOrder(long clientOrderId, TRXOrderStatus status)
        {
            Func<TRXOrderReport, bool> match = o => o.ClientOrderID == clientOrderId && o.OrderStatus == status;
            Assert.True(SpinWait.SpinUntil(() => spi.Orders.Any(match), Wait));
            return spi.Orders.Last(match);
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
