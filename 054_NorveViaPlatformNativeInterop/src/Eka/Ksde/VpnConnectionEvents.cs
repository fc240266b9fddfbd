/*
 * Bridges native connection callbacks to managed .NET events. The native side calls the four
 * explicit IVpnConnectionEvents methods, and each one forwards its arguments to a raise_ method
 * that invokes the matching multicast delegate field. Adding a handler to any of the four events
 * tries to flip the shared m_isSubscribed flag from 0 to 1, and only the add that wins that flip
 * calls Subscribe. SetCleanupFunction also sets the flag to 1, so adds made after it no longer
 * call Subscribe. Handler exceptions are caught in the interface methods and handed to
 * NativeInteropExceptionPolicy, and each interface method returns true; native resources are
 * released through Dispose or, failing that, the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// Native wrapper for C++ interface VpnConnectionEvents.
    /// </summary>
    unsafe public partial class VpnConnectionEvents: IVpnConnectionEvents
    {
        #region Event handlers
        /// <summary>
        /// C# delegates, representing native event handlers.
        /// User code registers these handlers, and they will be invoked when corresponding events will be raised by the native code.
        /// </summary>
        
        public delegate void OnConnectionStateChangedHandler(NorveVia.Platform.NativeInterop.Eka.VpnClient.ConnectionState oldState, ConnectionInfo connectionInfo);
        /// <summary>
        /// Null until the first handler is added. Delegate.Combine and Delegate.Remove replace it
        /// with a new multicast delegate on each change, and removing the last handler sets it back
        /// to null.
        /// </summary>
        private VpnConnectionEvents.OnConnectionStateChangedHandler m_OnConnectionStateChangedHandler;
        public delegate void ConnectionRequestedHandler(ConnectionSettings settings);
        private VpnConnectionEvents.ConnectionRequestedHandler m_ConnectionRequestedHandler;
        public delegate void OnConnectionEventHandler(NorveVia.Platform.NativeInterop.Eka.VpnClient.VpnConnectionEvent @event);
        private VpnConnectionEvents.OnConnectionEventHandler m_OnConnectionEventHandler;
        public delegate void OnReconnectAttemptCompletedHandler(ConnectionInfo connectionInfo, NorveVia.Platform.NativeInterop.Eka.VpnClient.ReconnectAttemptInformation reconnectInfo);
        private VpnConnectionEvents.OnReconnectAttemptCompletedHandler m_OnReconnectAttemptCompletedHandler;
        #endregion
        #region Internals of completion mechanism
        /// <summary>
        /// Null from construction until SetCleanupFunction stores a pointer.
        /// </summary>
        CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Shared by all four events: 0 means Subscribe has not been triggered, and 1 means it has
        /// or a cleanup function was set. The add accessors change it with
        /// Interlocked.CompareExchange, so two concurrent first adds cannot both call Subscribe.
        /// </summary>
        int m_isSubscribed;
        #endregion

        #region The interface implementation
        /// <summary>
        /// This constructor is internal so that users cannot create instances of this class.
        /// </summary>
        internal VpnConnectionEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }
        /// <summary>
        /// Storing the functor also marks the instance as subscribed, so any later add sees 1 in
        /// its CompareExchange and skips Subscribe.
        /// </summary>
        internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }
        /// <summary>
        /// Throws NotSupportedException unless a derived class overrides it, so no other interface
        /// can be obtained through this base implementation.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }
        #region OnConnectionStateChanged

        /// <summary>
        /// OnConnectionStateChangedEvent: Event(Connection state changed)
        /// This event occurs, when our state has changed. 
        /// </summary>
        public event OnConnectionStateChangedHandler OnConnectionStateChangedEvent
        {
            add
            {
                // Combining with a null value returns the current list unchanged, but the
                // subscribe check below still runs.
                m_OnConnectionStateChangedHandler = (VpnConnectionEvents.OnConnectionStateChangedHandler)Delegate.Combine(m_OnConnectionStateChangedHandler, value);
                // CompareExchange returns the old value, and only a caller that sees 0 calls
                // Subscribe. For example, the first add on a fresh instance changes 0 to 1 and
                // gets 0 back; every later add on any of the four events gets 1 and skips it.
                if (Interlocked.CompareExchange(ref m_isSubscribed,1,0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                // Removing a handler that was never added leaves the list unchanged. Removing the
                // last one leaves the field null, so raising the event does nothing. Removal never
                // resets m_isSubscribed.
                m_OnConnectionStateChangedHandler = (VpnConnectionEvents.OnConnectionStateChangedHandler)Delegate.Remove(m_OnConnectionStateChangedHandler, value);
            }
        }

        //Used from native code to raise native events in fully managed, instead of interop-assisted manner
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnConnectionStateChangedEvent(NorveVia.Platform.NativeInterop.Eka.VpnClient.ConnectionState oldState, ConnectionInfo connectionInfo)
        {
            // Copying the field to a local first means a remove that runs between the null check
            // and the call cannot null the field out from under the invocation. Every handler in
            // the snapshot still runs, including one removed in the meantime.
            VpnConnectionEvents.OnConnectionStateChangedHandler tempHandler = m_OnConnectionStateChangedHandler;
            if (tempHandler != null)
            {
                tempHandler(oldState, connectionInfo);
            }
        }

        /// <summary>
        /// The bool is marshalled to the native caller as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnConnectionEvents.OnConnectionStateChanged(NorveVia.Platform.NativeInterop.Eka.VpnClient.ConnectionState oldState, ConnectionInfo connectionInfo)
        {
            // If a subscriber throws, the handlers after it in the multicast list are skipped, and
            // the exception lands in the catch below.
            try
            {
                this.raise_OnConnectionStateChangedEvent(oldState, connectionInfo);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            // Returns true whether or not a handler threw, so the result never signals a handler
            // failure to the native side.
            return true;
        }
        #endregion
        #region ConnectionRequested

        /// <summary>
        /// ConnectionRequestedEvent: Event(Connection requested)
        /// This event occurs, when connection is requested. 
        /// </summary>
        public event ConnectionRequestedHandler ConnectionRequestedEvent
        {
            add
            {
                // Follows the same pattern as OnConnectionStateChangedEvent: combine first, then
                // the shared flag decides whether this add triggers Subscribe.
                m_ConnectionRequestedHandler = (VpnConnectionEvents.ConnectionRequestedHandler)Delegate.Combine(m_ConnectionRequestedHandler, value);
                if (Interlocked.CompareExchange(ref m_isSubscribed,1,0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                m_ConnectionRequestedHandler = (VpnConnectionEvents.ConnectionRequestedHandler)Delegate.Remove(m_ConnectionRequestedHandler, value);
            }
        }

        //Used from native code to raise native events in fully managed, instead of interop-assisted manner
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_ConnectionRequestedEvent(ConnectionSettings settings)
        {
            // With no handlers registered, the snapshot is null and the request is dropped without
            // any call.
            VpnConnectionEvents.ConnectionRequestedHandler tempHandler = m_ConnectionRequestedHandler;
            if (tempHandler != null)
            {
                tempHandler(settings);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnConnectionEvents.ConnectionRequested(ConnectionSettings settings)
        {
            try
            {
                this.raise_ConnectionRequestedEvent(settings);
            }
            catch (Exception ex)
            {
                // The request's failure goes only to the shared policy; the return value below
                // stays true.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }
        #endregion
        #region OnConnectionEvent

        /// <summary>
        /// OnConnectionEventEvent: Event(Connection event)
        /// Some events that are related to connection state, but may not announced by OnConnectionStateChanged event. 
        /// </summary>
        public event OnConnectionEventHandler OnConnectionEventEvent
        {
            add
            {
                // Any of the four events can be the first add, so this accessor may be the one
                // that triggers Subscribe.
                m_OnConnectionEventHandler = (VpnConnectionEvents.OnConnectionEventHandler)Delegate.Combine(m_OnConnectionEventHandler, value);
                if (Interlocked.CompareExchange(ref m_isSubscribed,1,0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                m_OnConnectionEventHandler = (VpnConnectionEvents.OnConnectionEventHandler)Delegate.Remove(m_OnConnectionEventHandler, value);
            }
        }

        //Used from native code to raise native events in fully managed, instead of interop-assisted manner
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnConnectionEventEvent(NorveVia.Platform.NativeInterop.Eka.VpnClient.VpnConnectionEvent @event)
        {
            // The snapshot guards against a concurrent remove, as in the other raise_ methods.
            VpnConnectionEvents.OnConnectionEventHandler tempHandler = m_OnConnectionEventHandler;
            if (tempHandler != null)
            {
                tempHandler(@event);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnConnectionEvents.OnConnectionEvent(NorveVia.Platform.NativeInterop.Eka.VpnClient.VpnConnectionEvent @event)
        {
            try
            {
                this.raise_OnConnectionEventEvent(@event);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }
        #endregion
        #region OnReconnectAttemptCompleted

        /// <summary>
        /// OnReconnectAttemptCompletedEvent: Event(Reconnection attempt completed)
        /// This event occurs, when reconnection attempt completed (whatever result will be). 
        /// </summary>
        public event OnReconnectAttemptCompletedHandler OnReconnectAttemptCompletedEvent
        {
            add
            {
                // This add is combined into its own field, but it shares the same m_isSubscribed
                // flag as the other three events.
                m_OnReconnectAttemptCompletedHandler = (VpnConnectionEvents.OnReconnectAttemptCompletedHandler)Delegate.Combine(m_OnReconnectAttemptCompletedHandler, value);
                if (Interlocked.CompareExchange(ref m_isSubscribed,1,0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                m_OnReconnectAttemptCompletedHandler = (VpnConnectionEvents.OnReconnectAttemptCompletedHandler)Delegate.Remove(m_OnReconnectAttemptCompletedHandler, value);
            }
        }

        //Used from native code to raise native events in fully managed, instead of interop-assisted manner
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnReconnectAttemptCompletedEvent(ConnectionInfo connectionInfo, NorveVia.Platform.NativeInterop.Eka.VpnClient.ReconnectAttemptInformation reconnectInfo)
        {
            // Both arguments are passed through unchanged to every handler in the snapshot.
            VpnConnectionEvents.OnReconnectAttemptCompletedHandler tempHandler = m_OnReconnectAttemptCompletedHandler;
            if (tempHandler != null)
            {
                tempHandler(connectionInfo, reconnectInfo);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnConnectionEvents.OnReconnectAttemptCompleted(ConnectionInfo connectionInfo, NorveVia.Platform.NativeInterop.Eka.VpnClient.ReconnectAttemptInformation reconnectInfo)
        {
            try
            {
                this.raise_OnReconnectAttemptCompletedEvent(connectionInfo, reconnectInfo);
            }
            catch (Exception ex)
            {
                // Exceptions thrown by reconnect handlers are routed the same way as those of the
                // other three events.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Subscribe to all events.
        /// </summary>
        protected virtual void Subscribe()
        {
        }
        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose suppresses finalization. It
        /// passes false because other managed objects may already have been finalized.
        /// </summary>
        ~VpnConnectionEvents()
        {
            Dispose(false);
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Native resources are released on both the finalizer path and the explicit path; the
            // disposing flag does not change what happens here.
            ReleaseNativeResources();
        }
        public void Dispose()
        {
            // Performs the cleanup first, so finalization is suppressed only after the release has
            // run.
            Dispose(disposing: true);
            // Keeps the finalizer from releasing the native resources a second time after an
            // explicit Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion //the interface implementation
    }// class VpnConnectionEvents
}// namespace NorveVia.Platform.NativeInterop.Eka.Ksde
