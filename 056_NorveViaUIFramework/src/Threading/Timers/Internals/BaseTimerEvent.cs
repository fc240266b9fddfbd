/*
 * An event for timer handlers that keeps subscribers either in an ordinary multicast delegate or
 * in a weak-handler container. The constructor flag picks one, and each member branches on it.
 */
using NorveVia.UI.Framework.Events;
using NorveVia.UI.Framework.Services;
using System;

namespace NorveVia.UI.Framework.Threading.Timers.Internals
{
    internal sealed class BaseTimerEvent
    {
        public BaseTimerEvent(bool useStrongReference, Action handlerCollected = null)
        {
            _strongRef = useStrongReference;
            _strongEvent = EmptyDelegate.For<Action<ITimer>>();
            _weakEvent = WeakEventFactory.CreateForAction<ITimer>();
            _weakEvent.HandlerCollected += handlerCollected;
        }

        /// <summary>
        /// The strong delegate starts with the shared empty handler, so one entry is subtracted:
        /// after two subscriptions the list has three entries and the count is 2.
        /// </summary>
        public int HandlersCount => _strongRef ? (_strongEvent.GetInvocationList().Length - 1) : _weakEvent.HandlersCount;

        public void Subscribe(Action<ITimer> handler)
        {
            if (_strongRef)
            {
                _strongEvent += handler;
            }
            else
            {
                _weakEvent.Subscribe(handler);
            }
        }

        public void Unsubscribe(Action<ITimer> handler)
        {
            if (_strongRef)
            {
                _strongEvent -= handler;
            }
            else
            {
                _weakEvent.Unsubscribe(handler);
            }
        }

        public void Invoke(ITimer sender)
        {
            if (_strongRef)
            {
                // Because it starts from the empty handler, the delegate is not null here, so no
                // null check is needed.
                _strongEvent.DynamicInvoke(sender);
            }
            else
            {
                _weakEvent.Invoke(sender);
            }
        }

        private event Action<ITimer> _strongEvent = EmptyDelegate.For<Action<ITimer>>();
        private readonly WeakAction<ITimer> _weakEvent;
        private readonly bool _strongRef;
    }
}
