// Stands in for ZeroMQ.ZPollItems of clrzmq4: waits on several sockets at once (NetMQSelector) and
// takes one message from each socket that has one.
using System;
using NetMQ;

namespace ZeroMQ
{
    public static class ZPollItems
    {
        /// <summary>
        /// True when at least one socket had a message: messages[i] holds it, or null. False with
        /// EAGAIN when nothing came within the timeout, with ETERM when a socket is closed.
        /// </summary>
        public static bool PollIn(this ZSocket[] sockets, ZPollItem[] items, out ZMessage[] messages, out ZError error, TimeSpan? timeout = null)
        {
            messages = new ZMessage[sockets.Length];
            var selectItems = new NetMQSelector.Item[sockets.Length];
            try
            {
                for (int i = 0; i < sockets.Length; i++)
                {
                    if (sockets[i].IsClosed)
                    {
                        error = ZError.ETERM;
                        return false;
                    }
                    selectItems[i] = new NetMQSelector.Item(sockets[i].Socket, PollEvents.PollIn);
                }

                long wait = timeout.HasValue ? (long)timeout.Value.TotalMilliseconds : -1;
                bool any = false;
                if (new NetMQSelector().Select(selectItems, selectItems.Length, wait))
                {
                    for (int i = 0; i < sockets.Length; i++)
                    {
                        var message = new NetMQMessage();
                        if ((selectItems[i].ResultEvent & PollEvents.PollIn) != 0
                            && sockets[i].Socket.TryReceiveMultipartMessage(TimeSpan.Zero, ref message))
                        {
                            messages[i] = ZSocket.FromNetMQ(message);
                            any = true;
                        }
                    }
                }
                error = any ? null : ZError.EAGAIN;
                return any;
            }
            catch (Exception e) when (e is TerminatingException || e is ObjectDisposedException || Array.Exists(sockets, s => s.IsClosed))
            {
                error = ZError.ETERM;
                return false;
            }
        }
    }
}
