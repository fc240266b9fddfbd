/*
 * Passes forced VPN provider switch notifications, each a VpnProviderForcedSwitchInfo, from
 * IVpnProviderForcedSwitchEvents to managed subscribers of OnVpnProviderSwitchDetectedEvent.
 * Callbacks from the native side enter through the explicit interface method, which raises the
 * event inside a try block and returns true. Subscription is lazy: Subscribe is called when the
 * first handler is added. m_isSubscribed, which SetCleanupFunction also sets, keeps Subscribe from
 * being called twice.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NativeWrapper.Interop;
using NorveVia.Platform.NativeInterop.Internal;
using NorveVia.SharedTypes.Internal;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class VpnProviderForcedSwitchEvents : IVpnProviderForcedSwitchEvents
    {
        public delegate void OnVpnProviderSwitchDetectedHandler (VpnProviderForcedSwitchInfo info);

        private OnVpnProviderSwitchDetectedHandler? m_OnVpnProviderSwitchDetectedHandler;

        public event OnVpnProviderSwitchDetectedHandler OnVpnProviderSwitchDetectedEvent
        {
            add
            {
                // The delegate is combined before Subscribe runs, so a notification that arrives
                // during subscription already reaches this handler.
                m_OnVpnProviderSwitchDetectedHandler += value;
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                // Removing the last handler leaves the field null but m_isSubscribed at 1, so the
                // next add does not subscribe again.
                m_OnVpnProviderSwitchDetectedHandler -= value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnVpnProviderSwitchDetectedEvent(VpnProviderForcedSwitchInfo info)
        {
            var handler = m_OnVpnProviderSwitchDetectedHandler;
            if (handler != null) handler(info);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnProviderForcedSwitchEvents.OnVpnProviderSwitchDetected(VpnProviderForcedSwitchInfo info)
        {
            try
            {
                raise_OnVpnProviderSwitchDetectedEvent(info);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            // The result does not depend on the subscribers; true is returned after every handled
            // callback.
            return true;
        }

        private unsafe CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

        internal unsafe VpnProviderForcedSwitchEvents()
        {
            // A null pointer means no cleanup function has been set yet.
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        protected virtual void Subscribe()
        {
        }

        private void Destruct()
        {
            Cleanup();
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) Cleanup();
            else Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }
    }
}
