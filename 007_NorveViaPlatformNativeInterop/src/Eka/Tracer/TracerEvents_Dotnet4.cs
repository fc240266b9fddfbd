/*
 * Turns the native OnTraceEnabled callback into a parameterless .NET event. Handlers are combined
 * and removed under a lock on this instance, and the first add while m_isSubscribed is 0 triggers
 * the virtual Subscribe hook once. The callback raises the event through a copied delegate, passes
 * handler exceptions to NativeInteropExceptionPolicy, and returns true.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Tracer
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    using Exception = System.Exception;

    /// <summary>
    /// Need to notify GUI about trace enabling
    /// </summary>
    public partial class TracerEvents      : ITracerEvents
    {
        /// <summary>
        /// Holds every current handler as one multicast delegate, or null when none are attached.
        /// </summary>
        private OnTraceEnabledHandler m_OnTraceEnabledHandler;
        unsafe private CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

        unsafe internal TracerEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Marks the instance as subscribed, so the first event add skips Subscribe.
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        #region OnTraceEnabledEvent

        /// <summary>
        /// Need to notify GUI about trace enabling
        /// </summary>
        public event OnTraceEnabledHandler OnTraceEnabledEvent
        {
            add
            {
                // Delegate.Combine makes a new delegate, so a raise already in progress keeps
                // using the old one.
                lock (this) { m_OnTraceEnabledHandler = (OnTraceEnabledHandler) Delegate.Combine(m_OnTraceEnabledHandler , value); }
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_OnTraceEnabledHandler = (OnTraceEnabledHandler) Delegate.Remove(m_OnTraceEnabledHandler, value); }
                GC.KeepAlive(this);

            }
        }

        [SpecialName]
        public void raise_OnTraceEnabledEvent()
        {
            OnTraceEnabledHandler onEvent = m_OnTraceEnabledHandler;
            if (onEvent != null)
            {
                // Handlers run synchronously on the thread that called raise, and nothing here
                // switches threads.
                onEvent();
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Need to notify GUI about trace enabling
        /// </summary>
        [ return: MarshalAs( UnmanagedType.U1 ) ]
         bool ITracerEvents.OnTraceEnabled()
        {

            try 
            {
				raise_OnTraceEnabledEvent();
			}
            catch (Exception e)
            {
                // Handler exceptions are passed to NativeInteropExceptionPolicy. If the policy
                // returns, the method goes on to report true.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);

            return true;
        }
        #endregion

        protected virtual void Subscribe()
        {
        } 


        ~TracerEvents()
        {
            // The finalizer passes false so Dispose can tell it apart from an explicit call,
            // though both branches below make the same call.
            Dispose(false);
        }

        unsafe protected virtual void Dispose([MarshalAs( UnmanagedType.U1 )] bool disposing)
        {
			if(disposing)
			{
                acus();
			}
			else
			{
                acus();
			}
        }
        unsafe public void Dispose()
        {
			try
			{
				Dispose(true);
				// After explicit disposal the finalizer is suppressed, so the garbage collector
				// does not repeat the cleanup call.
				GC.SuppressFinalize(this);
			}
			finally
			{
				GC.KeepAlive(this);
			}
        }
        unsafe private void ReleaseResources()
        {
				acus();

        }
        /// <summary>
        /// Need to notify GUI about trace enabling
        /// </summary>
        public delegate void  OnTraceEnabledHandler ();
    }
}
