/*
 * Event payload for a received message: it holds the fragments and the sender's endpoint, and
 * rebuilds the Message as soon as it is constructed.
 */
namespace GALRETRA.UI.Net.Broadcast
{
    using System;
    using System.Linq;
    using System.Net;

    public class PackageEventArgs : EventArgs
    {
        public PackageEventArgs(IPEndPoint RemoteIP, params Package[] packages)
        {
            this.Packages = packages;
            this.RemoteIP = RemoteIP;
            this.IsHandled = false;
            // Fragments are joined in Index order, so arrival order does not matter, and the
            // joined bytes are deserialized as one Message.
            this.Message = SerializationUnit.Deserialize<Message>((from i in this.Packages orderby i.Index select i).SelectMany<Package, byte>(i => i.Data));
        }

        public IPEndPoint RemoteIP { get; set; }

        public bool IsHandled { get; set; }

        public Message Message { get; set; }

        public Package[] Packages { get; set; }
    }
}
