/*
 * Declares proxies over native objects for news notifications, protection state and IPM user
 * preferences, and a managed event sink for news-notification visibility changes. The native side
 * calls the sink through its IShowNewsNotificationsEvents interface, and that call raises the
 * managed event to every subscribed handler. Adding the first handler calls Subscribe once, unless
 * SetCleanupFunction has already marked the sink as subscribed.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Only forwards the native object and service locator to BaseProxy.
    /// </summary>
    internal class NewsNotificationsProxy : BaseProxy, INewsNotifications
    {
        internal unsafe NewsNotificationsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }

    public partial class ShowNewsNotificationsEvents : IShowNewsNotificationsEvents
    {
        public delegate void ShouldShowNewsNotificationsChangedHandler([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool shouldShowNow);

        private unsafe CleanupFunctor* m_cleanupFunction;

        private ShouldShowNewsNotificationsChangedHandler m_ShouldShowNewsNotificationsChangedHandler;

        /// <summary>
        /// Zero until a subscription is recorded, then 1; it is an int so that
        /// Interlocked.CompareExchange can flip it atomically.
        /// </summary>
        private int m_isSubscribed;

        internal unsafe ShowNewsNotificationsEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Setting the flag here means a later first handler does not call Subscribe.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new global::System.NotSupportedException();
        }

        public event ShouldShowNewsNotificationsChangedHandler ShouldShowNewsNotificationsChangedEvent
        {
            add
            {
                lock (this) { m_ShouldShowNewsNotificationsChangedHandler = (ShouldShowNewsNotificationsChangedHandler)global::System.Delegate.Combine(m_ShouldShowNewsNotificationsChangedHandler, value); }
                // Only the caller that changes the flag from 0 to 1 calls Subscribe, so concurrent
                // first adds subscribe once; removing handlers never resets the flag.
                if (global::System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_ShouldShowNewsNotificationsChangedHandler = (ShouldShowNewsNotificationsChangedHandler)global::System.Delegate.Remove(m_ShouldShowNewsNotificationsChangedHandler, value); }
                global::System.GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void raise_ShouldShowNewsNotificationsChangedEvent([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool shouldShowNow)
        {
            // Copies the delegate to a local first, so a handler removed on another thread between
            // the null check and the call cannot leave a null to invoke.
            ShouldShowNewsNotificationsChangedHandler shouldShowNewsNotificationsChangedHandler = m_ShouldShowNewsNotificationsChangedHandler;
            if (shouldShowNewsNotificationsChangedHandler != null)
            {
                shouldShowNewsNotificationsChangedHandler(shouldShowNow);
            }
            global::System.GC.KeepAlive(this);
        }

        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IShowNewsNotificationsEvents.ShouldShowNewsNotificationsChanged(
            [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool shouldShowNow
        )
        {
            // Exceptions from handlers go to NativeInteropExceptionPolicy rather than propagating
            // directly out of this callback, and true is returned whether or not a handler threw.
            try
            {
                raise_ShouldShowNewsNotificationsChangedEvent(shouldShowNow);
            }
            catch (global::System.Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
            }
            global::System.GC.KeepAlive(this);
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        private void Destroy()
        {
            ades();
        }

        protected virtual void Dispose([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ades();
                return;
            }
            ades();
        }

        /// <summary>
        /// SuppressFinalize tells the runtime not to run a finalizer for this object once
        /// Dispose(true) has run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }

    internal class ProtectionStateProxy : BaseProxy, IProtectionState
    {
        internal unsafe ProtectionStateProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }

    internal class IpmUserPreferencesProxy : BaseProxy, IIpmUserPreferences
    {
        internal unsafe IpmUserPreferencesProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
