/*
 * Pairs a protobuf reply with an unsignalled AutoResetEvent, which frees one waiter per Set.
 */
using Google.Protobuf;
using System.Threading;

namespace GALRETRA.Plugin.Appoint.Utils
{
    public class ResponseResetItem
    {
        public IMessage Message { get; set; }

        public AutoResetEvent ManualReset { get; set; } = new AutoResetEvent(false);
    }
}
