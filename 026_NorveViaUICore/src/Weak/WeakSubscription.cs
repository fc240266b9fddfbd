/*
 * Keeps event handlers as a weak reference to the target plus its MethodInfo, so subscribing does
 * not keep the target object alive. Subscribe and Unsubscribe edit the list under a lock and first
 * drop entries whose targets are gone. Raise copies the list under the lock, invokes handlers by
 * reflection outside it, and prunes again if any target had been collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Weak
{
    public class WeakSubscription
    {
        public void Subscribe(Delegate handler)
        {
            Guard.ArgumentIsNotNull(handler, null, nameof(handler));

            lock(_syncSubscriptions)
            {
                CollectNotAliveReferences();

                // Duplicates are judged by target alone, so a second handler on an already
                // subscribed object is ignored even if its method differs.
                if(_valueChangeSubscriptions.All(s => !s.IsSameTarget(handler)))
                {
                    _valueChangeSubscriptions.Add(new Subscription(handler));
                }
            }
        }

        public void Unsubscribe(Delegate handler)
        {
            Guard.ArgumentIsNotNull(handler, null, nameof(handler));

            lock(_syncSubscriptions)
            {
                CollectNotAliveReferences();

                // Every entry with the same target is removed, whatever its method.
                _valueChangeSubscriptions.RemoveAll(s => s.IsSameTarget(handler));
            }
        }

        public void Raise(params object[] parameters)
        {
            Subscription[] subscriptions;

            lock(_syncSubscriptions)
            {
                // The snapshot lets handlers subscribe or unsubscribe during Raise without
                // altering the list being enumerated, and it keeps handler code out of the lock.
                subscriptions = _valueChangeSubscriptions.ToArray();
            }

            bool htmlWeakReferencesFound = false;

            foreach(var subscription in subscriptions)
            {
                // A false result means the target was collected. An exception thrown by a handler
                // comes out of MethodInfo.Invoke wrapped in TargetInvocationException and ends the
                // loop.
                htmlWeakReferencesFound |= !subscription.Invoke(parameters);
            }

            if(htmlWeakReferencesFound)
            {
                lock(_syncSubscriptions)
                {
                    CollectNotAliveReferences();
                }
            }
        }

        private void CollectNotAliveReferences()
        {
            int i = 0;

            // The index advances only past kept entries, because RemoveAt shifts later items down.
            // For example, with [alive, dead, dead, alive], index 1 is removed twice and then
            // passed.
            while(i < _valueChangeSubscriptions.Count)
            {
                if(_valueChangeSubscriptions[i].IsAlive)
                {
                    i++;
                }
                else
                {
                    _valueChangeSubscriptions.RemoveAt(i);
                }
            }
        }

        private readonly object _syncSubscriptions = new object();
        private readonly List<Subscription> _valueChangeSubscriptions = new List<Subscription>();

        private class Subscription
        {
            internal Subscription(Delegate handler)
            {
                _targetReference = new WeakReference(handler.Target);
                _method = handler.Method;
            }

            internal bool IsSameTarget(Delegate handler)
            {
                // Targets are compared by reference.
                return _targetReference.Target == handler.Target;
            }

            public bool IsAlive => _targetReference.IsAlive;

            internal bool Invoke(object[] parameters)
            {
                // Reading Target once into a local holds a strong reference for the call. Checking
                // IsAlive and then reading Target could find the object collected in between.
                var target = _targetReference.Target;

                if(target != null)
                {
                    _method.Invoke(target, parameters);
                    return true;
                }

                return false;
            }

            private readonly WeakReference _targetReference;
            private readonly MethodInfo _method;
        }
    }
}
