// Stands in for ZeroMQ.ZPollItem of clrzmq4: marks a socket as polled for incoming messages.
namespace ZeroMQ
{
    public class ZPollItem
    {
        private ZPollItem()
        {
        }

        public static ZPollItem CreateReceiver()
        {
            return new ZPollItem();
        }
    }
}
