using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

using NorveVia.Platform.NativeInterop.Internal;

// The sink of IVpnProtocolAvailabilityEvents and the subscription that the interop's factory creates for id
// 3838562943 (Module1.IdToProxyFactory.cs) and 055's VpnProtocolAvailabilityProviderWrapper takes from the container, written
// as NorveVia.cs writes the other Ksde sinks.
// Stand-in for the native side: attaching a subscription to its source is the native product's (a host that
// can't be had), so the subscription is only built here and the sink only lets go of its cleanup pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class VpnProtocolAvailabilityEvents : IVpnProtocolAvailabilityEvents
    {
        private OnAvailableVpnProtocolsChangedHandler m_OnAvailableVpnProtocolsChangedHandler;

        // Cleanup for this wrapper
        unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// This flips once from 0 to 1 and is never reset.
        /// </summary>
        int m_isSubscribed;
        internal unsafe VpnProtocolAvailabilityEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// This marks the wrapper as subscribed, so no later add calls Subscribe.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        /// <summary>
        /// This always throws NotSupportedException.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public delegate void OnAvailableVpnProtocolsChangedHandler(IList<VpnProtocol> protocols);

        public event OnAvailableVpnProtocolsChangedHandler OnAvailableVpnProtocolsChangedEvent
        {
            add
            {
                lock (this) { m_OnAvailableVpnProtocolsChangedHandler = (OnAvailableVpnProtocolsChangedHandler)Delegate.Combine(m_OnAvailableVpnProtocolsChangedHandler, value); }
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_OnAvailableVpnProtocolsChangedHandler = (OnAvailableVpnProtocolsChangedHandler)Delegate.Remove(m_OnAvailableVpnProtocolsChangedHandler, value); }
            }
        }

        [SpecialName]
        public void raise_OnAvailableVpnProtocolsChangedEvent(IList<VpnProtocol> protocols)
        {
            var handler = m_OnAvailableVpnProtocolsChangedHandler;
            if (handler != null)
                handler(protocols);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnProtocolAvailabilityEvents.OnAvailableVpnProtocolsChanged(IList<VpnProtocol> protocols)
        {
            try
            {
                raise_OnAvailableVpnProtocolsChangedEvent(protocols);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            m_cleanupFunction = null;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isManualCall)
        {
            ReleaseResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3838562943u)]
    public sealed partial class VpnProtocolAvailabilityEventsSubscription : VpnProtocolAvailabilityEvents
    {
        unsafe internal VpnProtocolAvailabilityEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
