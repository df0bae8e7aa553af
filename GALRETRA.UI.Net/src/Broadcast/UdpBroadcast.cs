/*
 * Broadcasts IModel frames over UDP and raises PackageResend for frames received from other
 * processes. On send, a frame is wrapped in a Message, split into Package chunks, and each chunk
 * is sent as a JSON datagram to the broadcast address. On receive, an async callback queues raw
 * datagrams into a blocking collection. A consumer task drains the queue, regroups chunks by
 * Sequence, and raises the event once a message is complete and its UserName matches. A negative
 * port disables the corresponding side, and Dispose stops both.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using static GALRETRA.UI.Utility.AppLog;
using Newtonsoft.Json;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Net.Broadcast.Models;

namespace GALRETRA.UI.Net.Broadcast
{
    /// <summary>
    /// 支持Udp广播的数据连接器。
    /// </summary>
    public class UdpBroadcast : IDisposable
    {
        /// <summary>
        /// Passed as the async state so the callback can re-arm BeginReceive on the same client.
        /// </summary>
        private class UdpState
        {
            /// <summary>
            /// 广播
            /// </summary>
            public IPEndPoint IPEndPoint { get; set; }
            /// <summary>
            /// udp客户端
            /// </summary>
            public UdpClient UdpClient { get; set; }
        }
        /// <summary>
        /// 广播端口
        /// </summary>
        private readonly int broadcastPort;
        /// <summary>
        /// 监听端口
        /// </summary>
        private readonly int listenPort;
        /// <summary>
        /// 缓存
        /// </summary>
        private BlockingCollection<byte[]> buffers = new BlockingCollection<byte[]>();
        //是否在监听
        private bool isListening;
        //socket
        private Socket socket;
        //udpClient
        private UdpClient udpClient;
        /// <summary>
        /// Collects chunks per message Sequence until Total have arrived. Only the consumer task in
        /// StartListen reads or writes it. Completed sequences are removed, while incomplete ones
        /// stay.
        /// </summary>
        private readonly Dictionary<Guid, List<Package>> packageMap = new Dictionary<Guid, List<Package>>();
        /// <summary>
        /// Per-instance identifier, sent in every heartbeat.
        /// </summary>
        public string Guid { get; }= System.Guid.NewGuid().ToString();
        /// <summary>
        /// 当接收到其它进程转发的信息时引发。
        /// </summary>
        public event EventHandler<PackageEventArgs> PackageResend;
        /// <summary>
        /// A baseDirectory that StringExtension.IsNullOrEmpty reports as empty falls back to the
        /// application base directory.
        /// </summary>
        public UdpBroadcast(int broadcastPort, int listenPort,string userName,int clientId,string baseDirectory,List<int> accounts,SysType sysType)
        {
            if (StringExtension.IsNullOrEmpty(baseDirectory, true)) baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            //泛型发送方法
            var methods = GetType().GetMethods();
            // The generic overload is the only SendData with open generic parameters.
            // SendData(object, Type) closes it at run time.
            Method = methods.FirstOrDefault(i => i.Name == "SendData" && i.ContainsGenericParameters);
            this.broadcastPort = broadcastPort;
            this.listenPort = listenPort;
            UserName = userName;
            ClientId = clientId;
            BaseDirectory = baseDirectory; 
            if (broadcastPort >= 0)
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                IPEndPoint = new IPEndPoint(IPAddress.Broadcast, broadcastPort);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            }
            // Starting the listener also starts the heartbeat and consumer tasks.
            if (listenPort >= 0)
            { StartListen(); }
            Accounts = accounts;
            SysType = sysType;
        }
        public List<int> Accounts { get;}
        public string BaseDirectory { get;}
        public int ClientId { get;}
        /// <summary>
        /// 应用类型
        /// </summary>
        public SysType SysType { get;}
        public string UserName { get; }
        /// <summary>
        /// 广播节点
        /// </summary>
        protected IPEndPoint IPEndPoint { get; set; }
        /// <summary>
        /// 关闭连接。
        /// </summary>
        public void Dispose()
        {
            //关闭监听
            StopListen();
        }
        /// <summary>
        /// 发送数据。
        /// </summary>
        public void SendData(string value,Encoding encoding=null)
        {
            // A null encoding falls back to Encoding.Default.
            encoding = encoding ?? Encoding.Default;
            if (socket != null)
            {
                SendData(encoding.GetBytes(value));
            }
        }
        /// <summary>
        /// 发送数据。
        /// </summary>
        public void SendData(byte[] buffer)
        {
            // A null socket means broadcasting is disabled or the connector is disposed, so data
            // is silently dropped. The lock serializes sends from the heartbeat task and other
            // callers, and send errors are swallowed.
            if (socket != null)
            {
                try
                {
                    lock (this)
                    {
                        socket.SendTo(buffer,IPEndPoint);
                    }
                }
                catch
                { }
            }
        }
        /// <summary>
        /// A sysType of None keeps the connector's own SysType. Each chunk is serialized again as a
        /// Package, so a datagram is JSON that wraps a slice of the message's JSON. Logging happens
        /// after all chunks are sent.
        /// </summary>
        public void SendData<T>(T data, SysType sysType = SysType.None)
            where T:IModel
        {
            Message message = new Message(data, UserName,sysType==SysType.None?SysType:sysType);
            var packages = message.Split();
            foreach (var item in packages)
            {
                var buffer = SerializationUnit.Serialize(item);
                SendData(buffer);
            }
            ShellLogger.Info(string.Format("[Out] {0}:{1}", message.MsgType, JsonHelper.ToJson(data, 0)));
        }
        private readonly MethodInfo Method;
        /// <summary>
        /// 暂时不支持传送IEnumerable对象
        /// </summary>
        public void SendData(object data, Type type) =>Method?.MakeGenericMethod(type).Invoke(this, new object[] { data, SysType.None });
        /// <summary>
        /// Empty datagrams are discarded. ObjectDisposedException means StopListen closed the
        /// client, so receiving is not re-armed. Any other failure is swallowed and receiving
        /// continues.
        /// </summary>
        private void ReceiveCallback(IAsyncResult asyncResult)
        {
            UdpState udpState = (UdpState)asyncResult.AsyncState;
            UdpClient client = udpState.UdpClient;
            IPEndPoint endPoint = udpState.IPEndPoint;
            try
            {
                byte[] buffer = client.EndReceive(asyncResult, ref endPoint);
                if (buffer != null && buffer.Length > 0){
                    buffers.Add(buffer);
                }
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch
            {
            }
            client.BeginReceive(ReceiveCallback, udpState);
        }

        /// <summary>
        /// 开始监听
        /// </summary>
        private void StartListen()
        {
            // Set before the tasks start, because both loops check it.
            isListening = true;
            IPEndPoint localIpEndPoint = new IPEndPoint(IPAddress.Any, listenPort);
            udpClient = new UdpClient();
            // Exclusive use is turned off and ReuseAddress is set before Bind. This lets several
            // processes on one machine bind the same listenPort.
            udpClient.ExclusiveAddressUse = false;
            udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udpClient.Client.Bind(localIpEndPoint);
            //设置缓冲区大小为64k
            udpClient.Client.ReceiveBufferSize = 65535;
            UdpState udpState = new UdpState()
            {
                IPEndPoint = localIpEndPoint,
                UdpClient = udpClient
            };
            udpClient.BeginReceive(ReceiveCallback, udpState);
            // Heartbeat loop. It runs until isListening is cleared, and it depends on
            // SendData<Heart> to reach the broadcast socket.
            Task.Run(() =>
            {
                while (isListening)
                {
                    try
                    {
                        Heart heart = new Heart()
                        {
                            ClientID = ClientId,
                            Guid=Guid,
                            BaseDirectory=BaseDirectory,
                            Accounts=Accounts
                        };
                        SendData(heart);
                        Thread.Sleep(5000);
                    }
                    catch (Exception e)
                    {
                        ShellLogger.Error(e);
                    }
                }
            });
            Task.Run(() =>
            {
                // Consumer loop. TryTake with timeout -1 blocks until a datagram arrives. After
                // StopListen, the loop exits on the first datagram it takes.
                while (true)
                {
                    byte[] buffer;
                    //拿不到信息时，此方法会阻塞，知道拿到数据为止。
                    if (!buffers.TryTake(out buffer, -1)) break;
                    if (!isListening) break;
                    try
                    {
                        var package = SerializationUnit.Deserialize<Package>(buffer);
                        // Multi-chunk message. Chunks are counted as they arrive. For example,
                        // with Total 3, the third chunk received for a Sequence completes the set
                        // and triggers the event.
                        if (package.Total > 1)
                        {
                            if (!packageMap.ContainsKey(package.Sequence))
                            {
                                packageMap.Add(package.Sequence, new List<Package>());
                            }
                            packageMap[package.Sequence].Add(package);
                            if (packageMap[package.Sequence].Count == package.Total)
                            {
                                PackageEventArgs args = new PackageEventArgs(localIpEndPoint, packageMap[package.Sequence].ToArray());
                                // Only messages sent under the same UserName as this connector are
                                // surfaced. Others are still removed from the map.
                                if (args.Message.UserName == UserName)
                                {
                                    PackageResend?.Invoke(this, args);
                                }
                                packageMap.Remove(package.Sequence);
                            }
                        }
                        else
                        {
                            // A single-chunk message needs no regrouping and is passed through
                            // directly.
                            PackageEventArgs args = new PackageEventArgs(localIpEndPoint, new[] { package });
                            if (args.Message.UserName == UserName)
                            {
                                PackageResend?.Invoke(this, args);
                            }
                        }
                    }
                    catch { }
                }
            });
        }
        /// <summary>
        /// 停止监听
        /// </summary>
        private void StopListen()
        {
            // Clearing the flag first ends the heartbeat loop. Closing the client makes the
            // pending receive callback stop, and nulling the socket makes later sends no-ops.
            isListening = false;
            if (udpClient != null)
            {
                try { udpClient.Close(); }
                catch { }
                udpClient = null;
            }
            if (socket != null)
            {
                try { socket.Dispose(); }
                catch { }
                socket = null;
            }
        }
    }
}
