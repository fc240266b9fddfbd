/*
 * Bridges native OnNotification callbacks into the OnNotificationEvent .NET event. Adds and
 * removes swap the handler under m_eventLock, and the first add while m_isSubscribed is 0 calls
 * the virtual Subscribe hook. Each callback copies the current delegate, invokes it with the
 * Notification id, passes any exception to NativeInteropExceptionPolicy, and reports true.
 * Dispose(), Dispose(bool) and the finalizer all reach acuo.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;

    public partial class ProductUpdateNotifications      : IProductUpdateNotifications
    {
        private OnNotificationHandler m_OnNotificationHandler;
        /// <summary>
        /// A private lock object, so outside code that locks on this instance cannot block event
        /// adds and removes.
        /// </summary>
        private readonly object m_eventLock = new object();
        unsafe private CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Stays 0 until SetCleanupFunction runs or a handler is first added. Both paths set it to
        /// 1, and nothing resets it.
        /// </summary>
        private int m_isSubscribed;

        unsafe internal ProductUpdateNotifications()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        #region OnNotificationEvent

        /// <summary>
        /// Called after any notification from the component
        /// </summary>
        public event OnNotificationHandler OnNotificationEvent
        {
            add
            {
                lock (m_eventLock)
                {
                    m_OnNotificationHandler = (OnNotificationHandler) Delegate.Combine(m_OnNotificationHandler , value);
                }
                // Runs after the lock is released. CompareExchange ensures that only one thread
                // moves the flag from 0 to 1 and calls Subscribe.
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (m_eventLock)
                {
                    m_OnNotificationHandler = (OnNotificationHandler) Delegate.Remove(m_OnNotificationHandler, value);
                }
                GC.KeepAlive(this);

            }
        }

        [SpecialName]
        public void raise_OnNotificationEvent(Notification notificationId)
        {
            // Reading the field once means a remove racing with this call cannot null the delegate
            // between the check and the invoke.
            OnNotificationHandler onEvent = m_OnNotificationHandler;
            if (onEvent != null)
            {
                onEvent(notificationId);
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Called after any notification from the component
        /// </summary>
        [ return: MarshalAs( UnmanagedType.U1 ) ]
         bool IProductUpdateNotifications.OnNotification(Notification notificationId)
        {

            try 
            {
				raise_OnNotificationEvent(notificationId);
			}
            catch (Exception e)
            {
                // Handler exceptions are passed to NativeInteropExceptionPolicy here instead of
                // leaving the try block directly.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);

            // true is returned whether or not a handler was attached, and if the policy returns,
            // even after a handler threw.
            return true;
        }
        #endregion

        protected virtual void Subscribe()
        {
        } 


        ~ProductUpdateNotifications()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both branches make the same call, so disposing and finalizing take the same path.
        /// </summary>
        unsafe protected virtual void Dispose([MarshalAs( UnmanagedType.U1 )] bool disposing)
        {
			if(disposing)
			{
                acuo();
			}
			else
			{
                acuo();
			}
        }
        unsafe public void Dispose()
        {
			try
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			finally
			{
				GC.KeepAlive(this);
			}
        }
        unsafe private void ReleaseResources()
        {
				acuo();

        }
        /// <summary>
        /// Called after any notification from the component
        /// </summary>
        public delegate void  OnNotificationHandler (Notification notificationId);
    }
}
