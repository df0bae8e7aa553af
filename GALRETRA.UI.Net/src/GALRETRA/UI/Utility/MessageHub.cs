/*
 * Routes messages between publishers and subscribers through two static Prism event aggregators,
 * one for application messages and one for network messages, so neither channel sees the other's
 * traffic. The message type T selects the event, so a subscriber receives only messages published
 * with that same T on that same aggregator.
 */
using Prism.Events;
using System;

namespace GALRETRA.UI.Utility
{
    public class MessageHub
    {
        private static readonly EventAggregator netAggregator = new EventAggregator();
        private static readonly EventAggregator sysEvents = new EventAggregator();

        public static void PubAppMsg<T>(T msg)
        {
            sysEvents.GetEvent<PubSubEvent<T>>().Publish(msg);
        }
        public static void PubNetMsg<T>(T msg)
        {
            netAggregator.GetEvent<PubSubEvent<T>>().Publish(msg);
        }

        /// <summary>
        /// With the default PublisherThread option, the handler runs on the thread that calls the
        /// matching publish method.
        /// </summary>
        public static SubscriptionToken SubAppMsg<T>(Action<T> action, ThreadOption threadOption = ThreadOption.PublisherThread)
        {
            return sysEvents.GetEvent<PubSubEvent<T>>().Subscribe(action, threadOption);
        }

        /// <summary>
        /// No token is returned here, so a network handler can only be removed by passing the same
        /// action to UnSubNetMsg.
        /// </summary>
        public static void SubNetMsg<T>(Action<T> action, ThreadOption threadOption = ThreadOption.PublisherThread)
        {
            netAggregator.GetEvent<PubSubEvent<T>>().Subscribe(action, threadOption);
        }

        public static void UnSubAppMsg<T>(SubscriptionToken token)
        {
            sysEvents.GetEvent<PubSubEvent<T>>().Unsubscribe(token);
        }

        public static void UnSubAppMsg<T>(Action<T> action)
        {
            sysEvents.GetEvent<PubSubEvent<T>>().Unsubscribe(action);
        }


        public static void UnSubNetMsg<T>(SubscriptionToken token)
        {
            netAggregator.GetEvent<PubSubEvent<T>>().Unsubscribe(token);
        }

        public static void UnSubNetMsg<T>(Action<T> action)
        {
            netAggregator.GetEvent<PubSubEvent<T>>().Unsubscribe(action);
        }
    }
}
