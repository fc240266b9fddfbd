/*
 * Turns anti-banner state callbacks arriving through IAntiBannerStateEvents into a managed event
 * carrying each AntibannerState. The first handler added triggers Subscribe once, guarded by
 * m_isSubscribed. SetCleanupFunction both stores a native cleanup pointer and sets that flag, so
 * adds after it skip Subscribe. Subscriber exceptions stop at the interface method and go to
 * NativeInteropExceptionPolicy.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NativeWrapper.Interop;
using NorveVia.Platform.NativeInterop.Internal;
using NorveVia.SharedTypes.Internal;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class AntiBannerStateEvents : IAntiBannerStateEvents
    {
        public delegate void OnAntiBannerStateChangedHandler (AntibannerState state);

        private OnAntiBannerStateChangedHandler? m_OnAntiBannerStateChangedHandler;

        public event OnAntiBannerStateChangedHandler OnAntiBannerStateChangedEvent
        {
            add
            {
                m_OnAntiBannerStateChangedHandler += value;
                // CompareExchange returns the old flag value: the first add sees 0, stores 1 and
                // runs Subscribe, while later adds see 1 and skip it. Removing handlers never
                // resets the flag.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                m_OnAntiBannerStateChangedHandler -= value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnAntiBannerStateChangedEvent(AntibannerState state)
        {
            // The local copy keeps a concurrent remove from emptying the field between the null
            // check and the call.
            var handler = m_OnAntiBannerStateChangedHandler;
            if (handler != null) handler(state);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IAntiBannerStateEvents.OnAntiBannerStateChanged(AntibannerState state)
        {
            try
            {
                raise_OnAntiBannerStateChangedEvent(state);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            // True goes back to the native side whether or not a subscriber threw, as long as the
            // policy call returns.
            return true;
        }

        private unsafe CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

        internal unsafe AntiBannerStateEvents()
        {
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
