// Stands in for the algo-performance query service that RestfulHelper (GALRETRA.UI.Net) posts to at
// the client's AlgoQuery setting: an HTTP endpoint on 127.0.0.1 answering
// POST /queryCytaTixPerformanceByFundIdAndDate from the algo orders the trading server holds.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace TradingServer
{
    public partial class Server
    {
        private TcpListener algoQueryListener;
        private string algoEnvName;

        /// <summary>
        /// Listens for the queries on the port; each row carries envName as its EnvName. The
        /// answers are computed on the poller's thread, where the orders are kept.
        /// </summary>
        public void StartAlgoQuery(int port, string envName)
        {
            algoEnvName = envName;
            algoQueryListener = new TcpListener(IPAddress.Loopback, port);
            algoQueryListener.Start();
            new Thread(ServeAlgoQueries) { IsBackground = true }.Start();
        }

        private void StopAlgoQuery()
        {
            algoQueryListener?.Stop();
        }

        /// <summary>
        /// One request per connection (answered with Connection: close), until the listener stops.
        /// </summary>
        private void ServeAlgoQueries()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = algoQueryListener.AcceptTcpClient();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        AnswerAlgoQuery(client.GetStream());
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the request line, the headers and the body (Content-Length bytes; a client that
        /// sends Expect: 100-continue is told to go on first) and writes the JSON answer, or 404
        /// for another method or path.
        /// </summary>
        private void AnswerAlgoQuery(NetworkStream stream)
        {
            var head = new List<byte>();
            while (head.Count < 4 || Encoding.ASCII.GetString(head.GetRange(head.Count - 4, 4).ToArray()) != "\r\n\r\n")
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    return;
                }
                head.Add((byte)b);
            }
            var lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in lines.Skip(1))
            {
                int colon = line.IndexOf(':');
                headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            string value;
            if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
            {
                Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
            }
            var body = new byte[headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0];
            for (int read = 0; read < body.Length;)
            {
                int n = stream.Read(body, read, body.Length - read);
                if (n <= 0)
                {
                    return;
                }
                read += n;
            }

            var requestLine = lines[0].Split(' ');
            string status = "404 Not Found", answer = "";
            if (requestLine[0] == "POST" && requestLine[1] == "/queryCytaTixPerformanceByFundIdAndDate")
            {
                var request = JObject.Parse(Encoding.UTF8.GetString(body));
                status = "200 OK";
                answer = Task.Factory.StartNew(() => QueryPerformance(request), CancellationToken.None, TaskCreationOptions.None, poller).Result;
            }
            var bytes = Encoding.UTF8.GetBytes(answer);
            Write(stream, string.Format("HTTP/1.1 {0}\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n", status, bytes.Length));
            stream.Write(bytes, 0, bytes.Length);
        }

        private static void Write(NetworkStream stream, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// The request (QueryCytaTixPerformanceRequest) names the funds as the accounts' desk codes
        /// (FundIds, comma-joined) and the days (StartDate to EndDate). One row per fund, trading
        /// day and algo of the algo orders kept: Turnover (split into BuyTurnover and SellTurnover)
        /// is the filled amount, OrderRate the filled share of the ordered quantity, and VwapSum
        /// and TwapSum the amount the fills gained against the day's VWAP and TWAP of their symbol
        /// (over all the fills of that symbol): (benchmark - price) * quantity for a buy, the
        /// reverse for a sell. A desk code without an account record gives no row. The answer is a
        /// Response {Data, Msg, Success}.
        /// </summary>
        private string QueryPerformance(JObject request)
        {
            int startDay = int.Parse(((DateTime)request["StartDate"]).ToString("yyyyMMdd"));
            int endDay = int.Parse(((DateTime)request["EndDate"]).ToString("yyyyMMdd"));
            var rows = new List<JObject>();
            foreach (string fundId in ((string)request["FundIds"] ?? "").Split(',').Select(f => f.Trim()).Distinct())
            {
                var account = jsonTables.Find("CsrAccount", "AccountDeskCode", fundId);
                if (account == null)
                {
                    continue;
                }
                int accountId = (int)account["AccountID"];
                var groups = orders.Values
                    .Where(o => o.Request.AlgoParams != null && o.Request.Account == accountId)
                    .GroupBy(o => new { Day = (int)(o.OrderTime / 1000000000), Algo = o.Request.AlgoParams.OrderAlgo })
                    .Where(g => g.Key.Day >= startDay && g.Key.Day <= endDay);
                foreach (var g in groups)
                {
                    double buy = g.Where(o => IsBuy(o.Request.Side)).Sum(o => o.CumQty * o.AvgPx);
                    double sell = g.Where(o => !IsBuy(o.Request.Side)).Sum(o => o.CumQty * o.AvgPx);
                    rows.Add(new JObject
                    {
                        ["FundId"] = fundId,
                        ["EnvName"] = algoEnvName,
                        ["AccountId"] = accountId,
                        ["AccountName"] = account["AccountName"],
                        ["VwapSum"] = g.Sum(o => Gain(o, g.Key.Day, true)),
                        ["TwapSum"] = g.Sum(o => Gain(o, g.Key.Day, false)),
                        ["OrderAlgoType"] = g.Key.Algo,
                        ["OrderRate"] = (double)g.Sum(o => o.CumQty) / g.Sum(o => o.Request.OrderQty),
                        ["Turnover"] = buy + sell,
                        ["BuyTurnover"] = buy,
                        ["SellTurnover"] = sell,
                        ["TradingDay"] = DateTime.ParseExact(g.Key.Day.ToString(), "yyyyMMdd", null)
                    });
                }
            }
            return JsonConvert.SerializeObject(new JObject { ["Data"] = new JArray(rows), ["Msg"] = "", ["Success"] = true });
        }

        /// <summary>
        /// What an order's fills gained against the day's VWAP (or TWAP: the mean fill price) of
        /// its symbol; nothing while it has no fills.
        /// </summary>
        private double Gain(Order order, int day, bool vwap)
        {
            if (order.CumQty == 0)
            {
                return 0;
            }
            var fills = trades.Where(t => t.TradingDay == day && t.Symbol == order.Request.Symbol && t.Destination == order.Request.ExDestination).ToList();
            double benchmark = vwap ? fills.Sum(t => t.TradeAmount) / fills.Sum(t => t.LastShares) : fills.Average(t => t.LastPrice);
            double gain = (benchmark - order.AvgPx) * order.CumQty;
            return IsBuy(order.Request.Side) ? gain : -gain;
        }
    }
}
