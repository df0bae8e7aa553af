// Stands in for Prism.Events.EventBase and Prism.Events.PubSubEvent<T> of the Prism library: an event that passes a payload
// to its subscribers. As in Prism, a subscriber is held by a weak reference (an instance method lives as long as
// its object; a static method always), and dead subscribers are dropped when the event is published.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Prism.Events
{
    public abstract class EventBase
    {
        public SynchronizationContext SynchronizationContext { get; set; }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        private class Subscription
        {
            public SubscriptionToken Token;
            public WeakReference Target;
            public MethodInfo Method;
            public ThreadOption ThreadOption;
            public SynchronizationContext Context;

            public Action<TPayload> GetAction()
            {
                if (Method.IsStatic)
                    return (Action<TPayload>)Delegate.CreateDelegate(typeof(Action<TPayload>), null, Method);
                object target = Target.Target;
                if (target == null)
                    return null;
                return (Action<TPayload>)Delegate.CreateDelegate(typeof(Action<TPayload>), target, Method);
            }
        }

        private readonly List<Subscription> subscriptions = new List<Subscription>();

        /// <summary>
        /// The subscriber is held weakly, as Prism's overload of this shape does. Prism's overloads
        /// for a strong reference, a filter or no thread option are absent.
        /// </summary>
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            SynchronizationContext context = null;
            if (threadOption == ThreadOption.UIThread)
            {
                // If the aggregator captured no context, this falls back to the subscribing
                // thread's context. Prism throws in that case.
                context = SynchronizationContext ?? SynchronizationContext.Current;
                if (context == null)
                    throw new InvalidOperationException("To use the UIThread option for subscribing, the EventAggregator must be constructed on the UI thread");
            }
            Subscription subscription = new Subscription
            {
                Token = new SubscriptionToken(),
                Target = new WeakReference(action.Target),
                Method = action.Method,
                ThreadOption = threadOption,
                Context = context
            };
            lock (subscriptions)
            {
                subscriptions.Add(subscription);
            }
            return subscription.Token;
        }

        public void Publish(TPayload payload)
        {
            List<KeyValuePair<Subscription, Action<TPayload>>> live = new List<KeyValuePair<Subscription, Action<TPayload>>>();
            lock (subscriptions)
            {
                // The front inserts call subscribers in the order they subscribed. Prism calls
                // them last-subscribed first.
                for (int i = subscriptions.Count - 1; i >= 0; i--)
                {
                    Action<TPayload> action = subscriptions[i].GetAction();
                    if (action == null)
                        subscriptions.RemoveAt(i);
                    else
                        live.Insert(0, new KeyValuePair<Subscription, Action<TPayload>>(subscriptions[i], action));
                }
            }
            foreach (KeyValuePair<Subscription, Action<TPayload>> item in live)
            {
                Action<TPayload> action = item.Value;
                if (item.Key.ThreadOption == ThreadOption.UIThread)
                    item.Key.Context.Post(o => action((TPayload)o), payload);
                else
                    action(payload);
            }
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            lock (subscriptions)
            {
                subscriptions.RemoveAll(s => s.Token == token);
            }
        }

        public void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (subscriptions)
            {
                int index = subscriptions.FindIndex(s =>
                {
                    Action<TPayload> action = s.GetAction();
                    return action != null && action == subscriber;
                });
                if (index >= 0)
                    subscriptions.RemoveAt(index);
            }
        }
    }
}
