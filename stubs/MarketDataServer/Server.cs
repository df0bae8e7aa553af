// Stands in for the market-data server that MarketDataApi (com.dalbevan.galretra.mdapi) connects
// to: a ROUTER socket on 127.0.0.1 that takes (un)subscriptions and pings and publishes the
// quotations it holds.
using com.cytatix.jalratra.common.netcomm.proto;
using Google.Protobuf;
using NetMQ;
using NetMQ.Sockets;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MarketDataServer
{
    /// <summary>
    /// Every message carries the frames MarketDataApi writes and reads: a topic, a PayloadHeader
    /// naming the body's type, and the protobuf body; the ROUTER adds the client's identity in
    /// front. Replies keep the request's topic ("md" or "ping"); pushes carry the subscribed topic.
    /// All socket work runs on the poller's thread.
    /// </summary>
    public class Server : IDisposable
    {
        /// <summary>
        /// An ETF's arbitrage data is subscribed as "arb_&lt;productID&gt;_&lt;mdSymbol&gt;".
        /// </summary>
        private const string ArbTopicPrefix = "arb_";

        private readonly int port;
        private readonly RouterSocket socket;
        private readonly NetMQTimer timer;
        private readonly NetMQPoller poller;

        /// <summary>
        /// Quotes keyed by "symbol.market" in lower case, as the client writes its topics.
        /// </summary>
        private readonly Dictionary<string, Quotation> quotations = new Dictionary<string, Quotation>();
        private readonly Dictionary<string, ETFArbQuotation> etfArbQuotations = new Dictionary<string, ETFArbQuotation>();

        /// <summary>
        /// Subscribed topics per client identity, each kept as the client spelled it.
        /// </summary>
        private readonly Dictionary<string, HashSet<string>> subscriptions = new Dictionary<string, HashSet<string>>();

        public Server(int port, string quoteFile, int publishIntervalMs)
        {
            AsyncIO.ForceDotNet.Force();
            this.port = port;
            QuoteFile.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, quoteFile), quotations, etfArbQuotations);

            socket = new RouterSocket();
            socket.Options.Linger = TimeSpan.Zero;
            socket.ReceiveReady += Socket_ReceiveReady;
            timer = new NetMQTimer(TimeSpan.FromMilliseconds(publishIntervalMs));
            timer.Elapsed += (sender, e) => PublishAll();
            poller = new NetMQPoller { socket, timer };
        }

        public void Start()
        {
            socket.Bind(string.Format("tcp://127.0.0.1:{0}", port));
            poller.RunAsync();
        }

        public void Dispose()
        {
            poller.Stop();
            poller.Dispose();
            socket.Dispose();
        }

        private void Socket_ReceiveReady(object sender, NetMQSocketEventArgs e)
        {
            NetMQMessage request = null;
            while (e.Socket.TryReceiveMultipartMessage(ref request))
            {
                try
                {
                    Handle(request);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Bad request: {0}", ex.Message);
                }
            }
        }

        private void Handle(NetMQMessage request)
        {
            if (request.FrameCount < 4)
            {
                Console.WriteLine("Bad request: {0} frames.", request.FrameCount);
                return;
            }
            byte[] identity = request[0].ToByteArray();
            string topic = request[1].ConvertToString();
            var header = PayloadHeader.Parser.ParseFrom(request[2].ToByteArray());
            byte[] body = request[3].ToByteArray();
            HashSet<string> topics = Topics(identity);

            switch (header.MsgName)
            {
                case "PingPong":
                    Send(identity, topic, new PingPong { Text = PingPong.Parser.ParseFrom(body).Text });
                    return;
                case "Subscription":
                    {
                        var subscription = Subscription.Parser.ParseFrom(body);
                        bool isSuccess = !string.IsNullOrEmpty(subscription.Topic);
                        if (isSuccess)
                        {
                            topics.Add(subscription.Topic);
                        }
                        Send(identity, topic, new SubscriptionResponse { RequestId = subscription.RequestId, IsSuccess = isSuccess, Topic = subscription.Topic });
                        if (isSuccess)
                        {
                            Publish(identity, subscription.Topic);
                        }
                        break;
                    }
                case "SubscriptionList":
                    {
                        var subscription = SubscriptionList.Parser.ParseFrom(body);
                        bool isSuccess = subscription.Topics.Count > 0 && subscription.Topics.All(t => !string.IsNullOrEmpty(t));
                        if (isSuccess)
                        {
                            topics.UnionWith(subscription.Topics);
                        }
                        var response = new SubscriptionResponseList { RequestId = subscription.RequestId, IsSuccess = isSuccess };
                        response.Topics.Add(subscription.Topics);
                        Send(identity, topic, response);
                        if (isSuccess)
                        {
                            foreach (var t in subscription.Topics)
                            {
                                Publish(identity, t);
                            }
                        }
                        break;
                    }
                case "UnSubscription":
                    {
                        var unSubscription = UnSubscription.Parser.ParseFrom(body);
                        // "*" drops every topic of this client.
                        if ("*".Equals(unSubscription.Topic))
                        {
                            topics.Clear();
                        }
                        else
                        {
                            topics.Remove(unSubscription.Topic);
                        }
                        Send(identity, topic, new UnSubscriptionResponse { RequestId = unSubscription.RequestId, IsSuccess = true, Topic = unSubscription.Topic });
                        break;
                    }
                case "UnSubscriptionList":
                    {
                        var unSubscription = UnSubscriptionList.Parser.ParseFrom(body);
                        topics.ExceptWith(unSubscription.Topics);
                        var response = new UnSubscriptionResponseList { RequestId = unSubscription.RequestId, IsSuccess = true };
                        response.Topics.Add(unSubscription.Topics);
                        Send(identity, topic, response);
                        break;
                    }
                default:
                    Console.WriteLine("Not served: {0}", header.MsgName);
                    return;
            }
            Console.WriteLine("{0}: {1}", header.MsgName, string.Join(",", topics));
        }

        private HashSet<string> Topics(byte[] identity)
        {
            string key = Convert.ToBase64String(identity);
            HashSet<string> topics;
            if (!subscriptions.TryGetValue(key, out topics))
            {
                topics = new HashSet<string>();
                subscriptions[key] = topics;
            }
            return topics;
        }

        private void PublishAll()
        {
            foreach (var client in subscriptions)
            {
                byte[] identity = Convert.FromBase64String(client.Key);
                foreach (var topic in client.Value)
                {
                    Publish(identity, topic);
                }
            }
        }

        /// <summary>
        /// Sends the held quote for one topic, stamped with the time of sending; a topic the quote
        /// file does not hold gets nothing.
        /// </summary>
        private void Publish(byte[] identity, string topic)
        {
            string time = DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff");
            string key = topic.ToLowerInvariant();
            if (key.StartsWith(ArbTopicPrefix))
            {
                string[] parts = key.Split('_');
                ETFArbQuotation etfArbQuotation;
                if (parts.Length == 3 && etfArbQuotations.TryGetValue(parts[2], out etfArbQuotation))
                {
                    // The push names the product and the ETF as the topic does, without the
                    // market: "arb_1_510050" (the client reads the product from its second part).
                    var push = etfArbQuotation.Clone();
                    push.Symbol = ArbTopicPrefix + parts[1] + "_" + etfArbQuotation.Symbol;
                    Send(identity, topic, push);
                }
                return;
            }
            Quotation quotation;
            if (quotations.TryGetValue(key, out quotation))
            {
                quotation.Time = time;
                quotation.SendTime = time;
                Send(identity, topic, quotation);
            }
        }

        private void Send(byte[] identity, string topic, IMessage body)
        {
            var header = new PayloadHeader
            {
                HasRouterInfo = false,
                MsgName = body.GetType().Name,
                PayloadType = PayloadType.Proto
            };
            var message = new NetMQMessage();
            message.Append(identity);
            message.Append(topic);
            message.Append(header.ToByteArray());
            message.Append(body.ToByteArray());
            socket.TrySendMultipartMessage(message);
        }
    }
}
