/*
 * Keeps handlers whose target objects are held only weakly, so a subscriber can be collected
 * without unsubscribing. Each Subscription stores a weak reference to the delegate's target plus
 * its method, and Raise calls that method by reflection on the targets still alive. One lock
 * guards the list; dead entries are pruned on Subscribe, on Unsubscribe, and after a Raise that
 * met one.
 */
namespace NorveVia.UI.Core.Weak
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using UI.Framework.Guards;

    /// <summary>
    /// Defines weak external subscription for internal values changes.
    /// This object should be used instead of
    /// <see cref="INotifyPropertyChanged"/> implementation to avoid
    /// strong reference leaks when dispatching large subscription parameters.
    /// </summary>
    public class WeakSubscription
    {
        private readonly object _syncSubscriptions = new object();
        private readonly List<Subscription> _valueChangeSubscriptions = new List<Subscription>();

        /// <summary>
        /// Subscribes the specified event handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void Subscribe(Delegate handler)
        {
            Guard.ArgumentIsNotNull(handler);

            lock (_syncSubscriptions)
            {
                CollectNotAliveReferences();
                // Duplicates are judged by target object alone, so a second handler on an
                // already-subscribed object is not added.
                if (_valueChangeSubscriptions.All(s => !s.IsSameTarget(handler)))
                {
                    _valueChangeSubscriptions.Add(new Subscription(handler));
                }
            }
        }

        /// <summary>
        /// Unsubscribes the specified handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void Unsubscribe(Delegate handler)
        {
            Guard.ArgumentIsNotNull(handler);

            lock (_syncSubscriptions)
            {
                CollectNotAliveReferences();
                _valueChangeSubscriptions.RemoveAll(s => s.IsSameTarget(handler));
            }
        }

        /// <summary>
        /// Raises subscriptions event.
        /// </summary>
        public void Raise(params object[] parameters)
        {
            Subscription[] notAliveSubscriptions;
            lock (_syncSubscriptions)
            {
                // Takes a snapshot, dead entries included, so handlers run outside the lock and
                // may subscribe or unsubscribe without altering the list being iterated.
                notAliveSubscriptions = _valueChangeSubscriptions.ToArray();
            }

            var hasDead = false;
            foreach (var valueChangeSubscription in notAliveSubscriptions)
            {
                // Invoke returns false for a collected target, and one such result triggers a
                // single cleanup pass. A handler exception propagates and skips the remaining
                // handlers.
                hasDead |= !valueChangeSubscription.Invoke(parameters);
            }

            if (hasDead)
            {
                lock (_syncSubscriptions)
                {
                    CollectNotAliveReferences();
                }
            }
        }

        /// <summary>
        /// The caller must hold the lock. The index stays put after RemoveAt because later items
        /// shift down: for [dead, dead, live], index 0 is removed twice, then the live entry is
        /// kept.
        /// </summary>
        private void CollectNotAliveReferences()
        {
            for (var i = 0; i < _valueChangeSubscriptions.Count;)
            {
                if (!_valueChangeSubscriptions[i].IsAlive)
                {
                    _valueChangeSubscriptions.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        private class Subscription
        {
            private readonly WeakReference _targetReference;
            private readonly MethodInfo _method;

            internal Subscription(Delegate handler)
            {
                _targetReference = new WeakReference(handler.Target);
                _method = handler.Method;
            }

            public bool IsAlive => _targetReference.IsAlive;

            internal bool Invoke(object[] parameters)
            {
                // The local holds a strong reference, so the target cannot be collected between
                // the null check and the call.
                var target = _targetReference.Target;
                if (target != null)
                {
                    _method.Invoke(target, parameters);
                    return true;
                }

                return false;
            }

            internal bool IsSameTarget(Delegate handler) => _targetReference.Target == handler.Target;
        }
    }
}
