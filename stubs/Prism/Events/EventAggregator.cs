// Stand-in for Prism's event aggregator: written from this project's callers; the real library is not served here.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    /// <summary>
    /// Hands out one shared instance of each event type, so publishers and subscribers that never
    /// see each other meet on it.
    /// </summary>
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEventType), out var existing))
                {
                    existing = new TEventType();
                    _events.Add(typeof(TEventType), existing);
                }

                return (TEventType)existing;
            }
        }
    }

    /// <summary>
    /// Identifies one subscription so that it can be removed.
    /// </summary>
    public sealed class SubscriptionToken
    {
    }

    /// <summary>
    /// Base of the events the aggregator holds.
    /// </summary>
    public abstract class EventBase
    {
    }

    /// <summary>
    /// Event carrying a payload of <typeparamref name="TPayload"/> to every subscriber.
    /// </summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<KeyValuePair<SubscriptionToken, Action<TPayload>>> _subscriptions =
            new List<KeyValuePair<SubscriptionToken, Action<TPayload>>>();

        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            var token = new SubscriptionToken();
            lock (_subscriptions)
            {
                _subscriptions.Add(new KeyValuePair<SubscriptionToken, Action<TPayload>>(token, action));
            }

            return token;
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(s => s.Key == token);
            }
        }

        /// <summary>
        /// Calls the subscribers in the order they subscribed, on the publishing thread; a
        /// subscriber added or removed during publishing takes effect from the next publish.
        /// </summary>
        public void Publish(TPayload payload)
        {
            KeyValuePair<SubscriptionToken, Action<TPayload>>[] subscriptions;
            lock (_subscriptions)
            {
                subscriptions = _subscriptions.ToArray();
            }

            foreach (var subscription in subscriptions)
            {
                subscription.Value(payload);
            }
        }
    }
}
