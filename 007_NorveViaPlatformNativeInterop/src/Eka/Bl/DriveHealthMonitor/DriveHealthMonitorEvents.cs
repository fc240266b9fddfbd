#pragma warning disable 1591
#pragma warning disable 1573 // Missing XML comment for parameter

namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor
{
    
    
    public partial class DriveHealthMonitorEvents : IDriveHealthMonitorEvents
    {
        
        /// <summary>
        /// Receives the drive id and a flag telling whether the drive is now reported bad.
        /// </summary>
        public delegate void DriveStateChangedHandler(
                    string id, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool isBad);
        
        public event DriveStateChangedHandler DriveStateChangedEvent
        {
            add
            {
                lock (this) { m_DriveStateChangedHandler = ((DriveStateChangedHandler)(System.Delegate.Combine(m_DriveStateChangedHandler, value))); }
                // The first handler ever added flips m_isSubscribed from 0 to 1 and calls
                // Subscribe; later adds skip it. CompareExchange makes sure only one add wins even
                // if several run at once.
                if ((0 == System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)))
                {
                    Subscribe();
                }
            }
            remove
            {
                // A removal never sets m_isSubscribed back to 0. Once it has been set, removing
                // every handler and adding one again does not call Subscribe a second time.
                lock (this) { m_DriveStateChangedHandler = ((DriveStateChangedHandler)(System.Delegate.Remove(m_DriveStateChangedHandler, value))); };
                System.GC.KeepAlive(this);;
            }
        }
        
        /// <summary>
        /// SpecialName marks this as the raise accessor for DriveStateChangedEvent. Native
        /// callbacks reach it only through IDriveHealthMonitorEvents.DriveStateChanged.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void raise_DriveStateChangedEvent(string id, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool isBad)
        {
            // The field is copied into a local first, so a removal on another thread between the
            // null check and the call cannot null the delegate out from under the invocation.
            DriveStateChangedHandler handler = this.m_DriveStateChangedHandler;
            if ((handler != default(DriveStateChangedHandler)))
            {
                // Every handler in the chain runs in order. If one throws, the ones after it are
                // skipped, and the exception goes up to the interface method that called this.
                handler(id, isBad);
            }
            System.GC.KeepAlive(this);;
        }
        
        /// <summary>
        /// The bool return is marshalled as a single byte (U1), not as a four-byte Win32 BOOL, to
        /// match the native signature.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IDriveHealthMonitorEvents.DriveStateChanged(string id, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool isBad)
        {
            // Any exception from a managed handler is caught here and passed to the shared interop
            // exception policy instead of going into native code.
            try
            {
                this.raise_DriveStateChangedEvent(id, isBad);
            }
            catch (System.Exception exc)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
            }
            // Keeps this sink reachable until the callback returns, so it cannot be finalized
            // while the native side is still calling into it.
            System.GC.KeepAlive(this);
            // The native caller always gets true, whether or not a handler threw or any handler
            // was subscribed.
            return true;
        }
        
        public delegate void DriveConnectedHandler(DriveHealthInformation drive);
        
        public event DriveConnectedHandler DriveConnectedEvent
        {
            add
            {
                lock (this) { m_DriveConnectedHandler = ((DriveConnectedHandler)(System.Delegate.Combine(m_DriveConnectedHandler, value))); }
                if ((0 == System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)))
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_DriveConnectedHandler = ((DriveConnectedHandler)(System.Delegate.Remove(m_DriveConnectedHandler, value))); };
                System.GC.KeepAlive(this);;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void raise_DriveConnectedEvent(DriveHealthInformation drive)
        {
            DriveConnectedHandler handler = this.m_DriveConnectedHandler;
            if ((handler != default(DriveConnectedHandler)))
            {
                handler(drive);
            }
            System.GC.KeepAlive(this);;
        }
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IDriveHealthMonitorEvents.DriveConnected(DriveHealthInformation drive)
        {
            try
            {
                this.raise_DriveConnectedEvent(drive);
            }
            catch (System.Exception exc)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
            }
            System.GC.KeepAlive(this);
            return true;
        }
        
        public delegate void DriveDisconnectedHandler(string id);
        
        public event DriveDisconnectedHandler DriveDisconnectedEvent
        {
            add
            {
                lock (this) { m_DriveDisconnectedHandler = ((DriveDisconnectedHandler)(System.Delegate.Combine(m_DriveDisconnectedHandler, value))); }
                if ((0 == System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)))
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_DriveDisconnectedHandler = ((DriveDisconnectedHandler)(System.Delegate.Remove(m_DriveDisconnectedHandler, value))); };
                System.GC.KeepAlive(this);;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void raise_DriveDisconnectedEvent(string id)
        {
            DriveDisconnectedHandler handler = this.m_DriveDisconnectedHandler;
            if ((handler != default(DriveDisconnectedHandler)))
            {
                handler(id);
            }
            System.GC.KeepAlive(this);;
        }
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IDriveHealthMonitorEvents.DriveDisconnected(string id)
        {
            try
            {
                this.raise_DriveDisconnectedEvent(id);
            }
            catch (System.Exception exc)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
            }
            System.GC.KeepAlive(this);
            return true;
        }
        
        public delegate void DriveCacheStateChangedHandler(DriveCacheState cacheState);
        
        public event DriveCacheStateChangedHandler DriveCacheStateChangedEvent
        {
            add
            {
                lock (this) { m_DriveCacheStateChangedHandler = ((DriveCacheStateChangedHandler)(System.Delegate.Combine(m_DriveCacheStateChangedHandler, value))); }
                if ((0 == System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)))
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_DriveCacheStateChangedHandler = ((DriveCacheStateChangedHandler)(System.Delegate.Remove(m_DriveCacheStateChangedHandler, value))); };
                System.GC.KeepAlive(this);;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void raise_DriveCacheStateChangedEvent(DriveCacheState cacheState)
        {
            DriveCacheStateChangedHandler handler = this.m_DriveCacheStateChangedHandler;
            if ((handler != default(DriveCacheStateChangedHandler)))
            {
                handler(cacheState);
            }
            System.GC.KeepAlive(this);;
        }
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IDriveHealthMonitorEvents.DriveCacheStateChanged(DriveCacheState cacheState)
        {
            try
            {
                this.raise_DriveCacheStateChangedEvent(cacheState);
            }
            catch (System.Exception exc)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
            }
            System.GC.KeepAlive(this);
            return true;
        }
        
        /// <summary>
        /// Starts with no cleanup function and unsubscribed, so the first event add calls
        /// Subscribe.
        /// </summary>
        internal unsafe DriveHealthMonitorEvents()
        {
            this.m_cleanupFunction = default(CleanupFunctor *);
            // 0 means no native subscription yet. The first add to any event changes it to 1, and
            // SetCleanupFunction sets it directly.
            this.m_isSubscribed = 0;
        }
        
        /// <summary>
        /// Stores the native cleanup function that this sink now holds.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor * cleanupFunction)
        {
            this.m_cleanupFunction = cleanupFunction;
            // Setting the flag here stops the first event add from calling Subscribe again,
            // because the native side has already connected this sink by the time it hands over a
            // cleanup function.
            m_isSubscribed = 1;
        }
        
        /// <summary>
        /// Interface lookup is not supported on this managed sink. Every call throws
        /// NotSupportedException.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }
        
        private DriveStateChangedHandler m_DriveStateChangedHandler;
        
        private DriveConnectedHandler m_DriveConnectedHandler;
        
        private DriveDisconnectedHandler m_DriveDisconnectedHandler;
        
        private DriveCacheStateChangedHandler m_DriveCacheStateChangedHandler;
        
        private unsafe CleanupFunctor * m_cleanupFunction;
        
        private int m_isSubscribed;
        
        /// <summary>
        /// Empty by default. Subclasses override it to hook this sink up to its native source the
        /// first time a handler is added.
        /// </summary>
        protected virtual void Subscribe()
        {
        }
        
        /// <summary>
        /// Native resources are released the same way whether this is called from Dispose or from a
        /// finalizer, because the disposing flag does not change what runs.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNativeResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }
        
        /// <summary>
        /// Another route to ReleaseNativeResources, the same call Dispose makes.
        /// </summary>
        private void ReleaseResources()
        {
            ReleaseNativeResources();
        }
        
        /// <summary>
        /// Releases native resources and then suppresses finalization, so they are not released a
        /// second time.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
