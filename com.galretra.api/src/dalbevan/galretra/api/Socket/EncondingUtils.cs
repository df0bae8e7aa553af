/*
 * Builds and parses wire messages made of a serialized protobuf PayloadHeader frame, which gives
 * the message name and whether the body is JSON or protobuf, followed by the body frame. The send
 * methods serialize an object or a protobuf message into these two frames and hand them to
 * RequestClientSocket.Send. Decode reads the frames back, optionally after a leading topic frame.
 * Protobuf bodies are turned into objects by looking up the type named in the header, while JSON
 * bodies come back unparsed as JsonMessage.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using com.cytatix.jalratra.common.netcomm.proto;
using Google.Protobuf;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ZeroMQ;
using Type = System.Type;

// ReSharper disable once CheckNamespace
namespace com.dalbevan.galretra.api.Socket
{
    /// <summary>
    /// An undecoded JSON body paired with the header's message name; the caller chooses the type to
    /// deserialize Content into.
    /// </summary>
    public class JsonMessage
    {
        public string MessageName { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    ///     Encode/Decode messages.
    /// </summary>
    public class EncodingUtils
    {
        private static readonly ILog Logger = LogManager.GetLogger(nameof(EncodingUtils));
        /// <summary>
        /// Public and mutable, so a change affects every later SendJsonMessage call. The pattern
        /// gives a four-digit year, month and day, then 24-hour time with milliseconds.
        /// </summary>
        public static string DATETIME_FORMATTER = "yyyyMMdd HH:mm:ss.fff";

        public static void SendJsonMessage(string messageName, object jsonObject, RequestClientSocket socket)
        {
            // A null object is logged and dropped without an exception, so the caller gets no sign
            // that nothing was sent.
            if (jsonObject == null)
            {
                Logger.Error("Null message is not allowed.");
                return;
            }

            var header = new PayloadHeader
            {
                HasRouterInfo = false,
            };
            if (messageName == null)
            {
                header.MsgName = "";
            }
            else
            {
                header.MsgName = messageName;
            }
            header.PayloadType = PayloadType.Json;

            var timeConverter = new IsoDateTimeConverter { DateTimeFormat = DATETIME_FORMATTER };
            // DateTime values are written with DATETIME_FORMATTER, and Formatting.None keeps the
            // body on one line.
            var body = JsonConvert.SerializeObject(jsonObject, Formatting.None, timeConverter);
            var msg = new ZMessage { new ZFrame(header.ToByteArray()), new ZFrame(body) };
            try
            {
                socket.Send(msg);
            }
            finally
            {
                // Because this sits in finally, the body is logged at debug level even when Send
                // throws.
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug($"[OUT.JSON]:{body}");
                }
            }
        }

        public static void SendProtoMessage(IMessage message, RequestClientSocket socket)
        {
            if (message == null)
            {
                Logger.Error("Null message is not allowed.");
                return;
            }

            // With no socket, the message is logged as JSON and dropped rather than thrown.
            if (socket == null)
            {
                var msg = Google.Protobuf.JsonFormatter.Default.Format(message);
                Logger.Error("No frontSocket to send message :" + msg + " ");
                return;
            }

            var type = message.GetType();
            Logger.Info($"MsgType:{type}");
            // MsgName is the type's simple name without its namespace, which is what ToObject
            // matches when the message is decoded.
            var header = new PayloadHeader
            {
                HasRouterInfo = false,
                MsgName = type.Name,
                PayloadType = PayloadType.Proto
            };

            var sending = new ZMessage { new ZFrame(header.ToByteArray()), new ZFrame(message.ToByteArray()) };

            try
            {
                socket.Send(sending);
            }
            finally
            {
                if (Logger.IsDebugEnabled)
                {
                    var body = Google.Protobuf.JsonFormatter.Default.Format(message);
                    Logger.Debug($"[OUT.PROTO]:{body}");
                }
            }
        }

        public static bool Decode(ZMessage msg, out string topic, out object message)
        {
            // Expects topic, header and body frames in that order; any frames after the third are
            // ignored.
            if (msg.Count < 3)
            {
                Logger.Error("Invalid message.");
                topic = null;
                message = null;
                return false;
            }

            //Delimiter
            var delimiter = msg[0];
            topic = delimiter.ReadString();

            var header = msg[1];
            var parsedHeader = PayloadHeader.Parser.ParseFrom(header.Read());
            if (parsedHeader.PayloadType == PayloadType.Proto)
            {
                var body = msg[2];
                message = ToObject(body.Read(), parsedHeader.MsgName);
            }
            else if (parsedHeader.PayloadType == PayloadType.Json)
            {
                var body = msg[2];
                message = new JsonMessage { MessageName = parsedHeader.MsgName, Content = body.ReadString() };
            }
            else
            {
                // An unknown payload type still returns true with topic and message null, so
                // callers must check message, not only the return value.
                topic = null;
                message = null;
            }
            return true;
        }

        public static bool Decode(ZMessage msg, out object message)
        {
            // Same as the topic overload but without a topic frame: header at index 0 and body at
            // index 1, the layout the send methods produce.
            if (msg.Count < 2)
            {
                Logger.Error("Invalid message.");
                message = null;
                return false;
            }

            ZFrame header = msg[0];
            var buf = header.Read();
            var parsedHeader = PayloadHeader.Parser.ParseFrom(buf);
            if (parsedHeader.PayloadType == PayloadType.Proto)
            {
                var body = msg[1];
                message = ToObject(body.Read(), parsedHeader.MsgName);
            }
            else if (parsedHeader.PayloadType == PayloadType.Json)
            {
                var body = msg[1];
                message = new JsonMessage { MessageName = parsedHeader.MsgName, Content = body.ReadString() };
            }
            else
            {
                message = null;
            }
            return true;
        }

        private static object ToObject(byte[] buf, string messageName)
        {
            // GetCallingAssembly gives the assembly of the method that called ToObject, here
            // Decode's own. First matches only the simple type name, so the first type found wins
            // and a name with no match throws InvalidOperationException. For example, a header
            // naming X finds type X and parses with X.Descriptor.Parser.
            Type type = Assembly.GetCallingAssembly().GetTypes().First(xx => xx.Name == messageName);
            // Reads the public static Descriptor property that generated protobuf classes carry.
            // If the matched type has none, GetProperty returns null and the call throws.
            var descriptor = (Google.Protobuf.Reflection.MessageDescriptor)type.GetProperty("Descriptor", BindingFlags.Public | BindingFlags.Static).GetValue(null, null); ;
            return descriptor.Parser.ParseFrom(buf);
        }

        private static T ToObject<T>(byte[] buf) where T : IMessage<T>, new()
        {
            // A null buffer yields default(T), which is null for message classes. Otherwise the
            // bytes are copied into a stream and parsed with a parser built around new T().
            if (buf == null)
                return default(T);
            using (var stream = new MemoryStream())
            {
                stream.Write(buf, 0, buf.Length);
                stream.Seek(0, SeekOrigin.Begin);
                var parser = new MessageParser<T>(() => new T());
                return parser.ParseFrom(stream);
            }
        }
    }
}
