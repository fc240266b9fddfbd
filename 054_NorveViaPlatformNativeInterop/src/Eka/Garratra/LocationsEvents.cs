/*
 * Turns four kinds of native location-change notifications into managed .NET events: the general
 * list, a per-profile list, the proxy list and the ultra-reliable list. Each event has its own
 * delegate field, guarded by a lock on the instance, and its own raise method and explicit
 * interface entry point for native callers. All four add accessors share the single m_isSubscribed
 * flag, so Subscribe runs at most once per instance, whichever event gets its handler first. Each
 * entry point shields native code from handler exceptions and returns true.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class LocationsEvents : ILocationsEvents
    {
        public delegate void OnLocationsChangedHandler(IList<LocationInfo> locations);
        private OnLocationsChangedHandler m_OnLocationsChangedHandler;

        public delegate void OnProfileLocationsChangedHandler(string profile, IList<LocationInfo> locations);
        private OnProfileLocationsChangedHandler m_OnProfileLocationsChangedHandler;

        public delegate void OnProxyLocationsChangedHandler(IList<LocationInfo> locations);
        private OnProxyLocationsChangedHandler m_OnProxyLocationsChangedHandler;

        public delegate void OnUltraReliableLocationsChangedHandler(IList<LocationInfo> locations);
        private OnUltraReliableLocationsChangedHandler m_OnUltraReliableLocationsChangedHandler;

        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Shared by all four events. If a handler is added to OnProxyLocationsChangedEvent first,
        /// later additions to the other three events find 1 here and skip Subscribe.
        /// SetCleanupFunction also sets it to 1, which has the same effect.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe LocationsEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            // Every call throws NotSupportedException, for any T.
            throw new System.NotSupportedException();
        }

        public event OnLocationsChangedHandler OnLocationsChangedEvent
        {
            add
            {
                // The lock makes concurrent adds and removes on this event keep each other's
                // handlers. Combine with an existing null field just returns value.
                lock (this) { m_OnLocationsChangedHandler = (OnLocationsChangedHandler)Delegate.Combine(m_OnLocationsChangedHandler, value); }
                // CompareExchange lets only the first adder, across all four events, see 0 and
                // call Subscribe.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            remove
            {
                // Removing a handler leaves m_isSubscribed at 1, so the Subscribe side stays in
                // place even with no handlers left.
                lock (this) { m_OnLocationsChangedHandler = (OnLocationsChangedHandler)Delegate.Remove(m_OnLocationsChangedHandler, value); }
            }
        }

        public void raise_OnLocationsChangedEvent(IList<LocationInfo> locations)
        {
            // The raise methods read the field without the lock. Copying it first keeps a
            // concurrent removal from turning the delegate null between the check and the call.
            var handler = m_OnLocationsChangedHandler;
            if (handler != null)
                handler(locations);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ILocationsEvents.OnLocationsChanged(IList<LocationInfo> locations)
        {
            try
            {
                raise_OnLocationsChangedEvent(locations);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // A handler exception has already gone to NativeInteropExceptionPolicy, so the native
            // caller receives true either way.
            return true;
        }

        public event OnProfileLocationsChangedHandler OnProfileLocationsChangedEvent
        {
            add
            {
                lock (this) { m_OnProfileLocationsChangedHandler = (OnProfileLocationsChangedHandler)Delegate.Combine(m_OnProfileLocationsChangedHandler, value); }
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            remove
            {
                lock (this) { m_OnProfileLocationsChangedHandler = (OnProfileLocationsChangedHandler)Delegate.Remove(m_OnProfileLocationsChangedHandler, value); }
            }
        }

        /// <summary>
        /// Passes profile and locations through unchanged. Null checks on either argument are left
        /// to the handlers.
        /// </summary>
        public void raise_OnProfileLocationsChangedEvent(string profile, IList<LocationInfo> locations)
        {
            var handler = m_OnProfileLocationsChangedHandler;
            if (handler != null)
                handler(profile, locations);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ILocationsEvents.OnProfileLocationsChanged(string profile, IList<LocationInfo> locations)
        {
            try
            {
                // If an earlier handler in the invocation list throws, the later handlers for this
                // call are not run. The exception goes to the policy below.
                raise_OnProfileLocationsChangedEvent(profile, locations);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }

        public event OnProxyLocationsChangedHandler OnProxyLocationsChangedEvent
        {
            add
            {
                lock (this) { m_OnProxyLocationsChangedHandler = (OnProxyLocationsChangedHandler)Delegate.Combine(m_OnProxyLocationsChangedHandler, value); }
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            remove
            {
                lock (this) { m_OnProxyLocationsChangedHandler = (OnProxyLocationsChangedHandler)Delegate.Remove(m_OnProxyLocationsChangedHandler, value); }
            }
        }

        public void raise_OnProxyLocationsChangedEvent(IList<LocationInfo> locations)
        {
            var handler = m_OnProxyLocationsChangedHandler;
            if (handler != null)
                handler(locations);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ILocationsEvents.OnProxyLocationsChanged(IList<LocationInfo> locations)
        {
            try
            {
                raise_OnProxyLocationsChangedEvent(locations);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }

        public event OnUltraReliableLocationsChangedHandler OnUltraReliableLocationsChangedEvent
        {
            add
            {
                lock (this) { m_OnUltraReliableLocationsChangedHandler = (OnUltraReliableLocationsChangedHandler)Delegate.Combine(m_OnUltraReliableLocationsChangedHandler, value); }
                // This event shares the flag with the other three, so it calls Subscribe only if
                // no other event has had a handler added yet.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            remove
            {
                lock (this) { m_OnUltraReliableLocationsChangedHandler = (OnUltraReliableLocationsChangedHandler)Delegate.Remove(m_OnUltraReliableLocationsChangedHandler, value); }
            }
        }

        public void raise_OnUltraReliableLocationsChangedEvent(IList<LocationInfo> locations)
        {
            var handler = m_OnUltraReliableLocationsChangedHandler;
            if (handler != null)
                handler(locations);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ILocationsEvents.OnUltraReliableLocationsChanged(IList<LocationInfo> locations)
        {
            try
            {
                raise_OnUltraReliableLocationsChangedEvent(locations);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // The one-byte bool marshaling on this method carries the true back to native code.
            return true;
        }

        protected virtual void Subscribe()
        { }

        private void Destruct()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Both branches call ReleaseNative, so the disposing flag makes no difference here.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released native state, so the finalizer is skipped.
            System.GC.SuppressFinalize(this);
        }

    }
}
