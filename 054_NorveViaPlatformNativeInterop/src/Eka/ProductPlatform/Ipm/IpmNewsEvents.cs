/*
 * Relays a parameterless native OnNewsChanged call to the handlers of OnNewsChangedEvent through
 * raise_OnNewsChangedEvent. Unlike a plain += on the field, add and remove update the delegate
 * list with a compare-and-swap loop, so concurrent changes are not lost. The first add that finds
 * m_isSubscribed at 0 calls Subscribe, which is empty and overridable; SetCleanupFunction also
 * sets that flag.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    public partial class IpmNewsEvents : IIpmNewsEvents
    {
        unsafe internal IpmNewsEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public delegate void OnNewsChangedHandler();

        private OnNewsChangedHandler m_OnNewsChangedHandler;

        public event OnNewsChangedHandler OnNewsChangedEvent
        {
            add
            {
                OnNewsChangedHandler current, updated;
                do
                {
                    current = m_OnNewsChangedHandler;
                    // Example: two threads adding A and B to an empty list both read null. One
                    // stores A; the other's CompareExchange returns A instead of null, so it
                    // loops, reads A and stores A+B.
                    updated = current + value;
                } while (Interlocked.CompareExchange(ref m_OnNewsChangedHandler, updated, current) != current);
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    Subscribe();
            }
            remove
            {
                OnNewsChangedHandler current, updated;
                do
                {
                    current = m_OnNewsChangedHandler;
                    // Removal uses the same retry, and when the last handler is removed, updated
                    // becomes null.
                    updated = current - value;
                } while (Interlocked.CompareExchange(ref m_OnNewsChangedHandler, updated, current) != current);
            }
        }

        [SpecialName]
        public void raise_OnNewsChangedEvent()
        {
            var handler = m_OnNewsChangedHandler;
            if (handler != null)
                handler();
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IIpmNewsEvents.OnNewsChanged()
        {
            try
            {
                // A handler exception is caught and passed to ProcessExceptionInEventHandler, and
                // then true is returned.
                raise_OnNewsChangedEvent();
            }
            catch (Exception e)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }

        unsafe private CleanupFunctor* m_cleanupFunction;

        protected virtual void Subscribe()
        {
        }

        private void Destruct()
        {
            internalDispose();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                internalDispose();
            else
                internalDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private int m_isSubscribed;
    };
}
