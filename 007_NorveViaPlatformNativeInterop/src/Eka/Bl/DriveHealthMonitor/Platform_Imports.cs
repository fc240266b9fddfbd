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
                // The combine and the store are two separate steps with no lock. Two adds racing
                // on the same event can lose one of the handlers. Only the subscribe flag is
                // updated atomically.
                m_DriveStateChangedHandler = ((DriveStateChangedHandler)(System.Delegate.Combine(m_DriveStateChangedHandler, value)));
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
                m_DriveStateChangedHandler = ((DriveStateChangedHandler)(System.Delegate.Remove(m_DriveStateChangedHandler, value)));;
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
                m_DriveConnectedHandler = ((DriveConnectedHandler)(System.Delegate.Combine(m_DriveConnectedHandler, value)));
                if ((0 == System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)))
                {
                    Subscribe();
                }
            }
            remove
            {
                m_DriveConnectedHandler = ((DriveConnectedHandler)(System.Delegate.Remove(m_DriveConnectedHandler, value)));;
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
                m_DriveDisconnectedHandler = ((DriveDisconnectedHandler)(System.Delegate.Combine(m_DriveDisconnectedHandler, value)));
                if ((0 == System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)))
                {
                    Subscribe();
                }
            }
            remove
            {
                m_DriveDisconnectedHandler = ((DriveDisconnectedHandler)(System.Delegate.Remove(m_DriveDisconnectedHandler, value)));;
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
                m_DriveCacheStateChangedHandler = ((DriveCacheStateChangedHandler)(System.Delegate.Combine(m_DriveCacheStateChangedHandler, value)));
                if ((0 == System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)))
                {
                    Subscribe();
                }
            }
            remove
            {
                m_DriveCacheStateChangedHandler = ((DriveCacheStateChangedHandler)(System.Delegate.Remove(m_DriveCacheStateChangedHandler, value)));;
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

namespace NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask
{
    
    
    /// <summary>
    /// Managed wrapper over a native backup task controller object. The object pointer and service
    /// locator are passed to BaseProxy.
    /// </summary>
    internal class BackupTaskControllerProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IBackupTaskController
    {
        
        internal unsafe BackupTaskControllerProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.Pause() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.Resume() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.Stop() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask.BackupTaskState global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.GetTaskState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        BackupTaskStatistics global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.GetStatistics() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        BackupDescription global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.GetBackupDescription() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<FailedBackupItemData> global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.GetFailedItemsData(global::System.Collections.Generic.IList<ulong> @failedItems) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderOne
    {
        
        /// <summary>
        /// Holds the native structure this wrapper exposes. The accessors below return its pointer
        /// through GetValue.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Implicit conversion to the raw native record pointer. The pointer stays valid only as
        /// long as the holder does.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record108 * op_Implicit()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Returns the underlying holder itself, so its lifetime can be passed on together with the
        /// pointer.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask
{
    
    
    /// <summary>
    /// Proxy over the native backup task factory object.
    /// </summary>
    internal class BackupTaskFactoryProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IBackupTaskFactory
    {
        
        internal unsafe BackupTaskFactoryProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskFactory.RunBackupTask(string @name, string @storageId, global::System.Collections.Generic.IList<BackupItem> @items, global::System.Collections.Generic.IList<string> @excludedPaths, global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderTwo
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the native record pointer held by this struct. The pointer is tied to the
        /// lifetime of m_value.
        /// </summary>
        public unsafe NativeLayouts.types.Record107 * value()
        {
            return GetValue();;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler
{
    
    
    /// <summary>
    /// Proxy over the native local files crawler.
    /// </summary>
    internal class LocalFilesCrawlerProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ILocalFilesCrawler
    {
        
        internal unsafe LocalFilesCrawlerProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        ulong global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.AddPath(string @path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.RemovePath(ulong @pathId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<PathData> global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.GetPathData(global::System.Collections.Generic.IList<ulong> @pathId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        ulong global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.GetTotalCount() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        ulong global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.GetTotalSize() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.GetSkippedPaths() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderThree
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record109 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler
{
    
    
    /// <summary>
    /// Proxy over the native factory that creates local files crawlers.
    /// </summary>
    internal class LocalFilesCrawlerFactoryProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ILocalFilesCrawlerFactory
    {
        
        internal unsafe LocalFilesCrawlerFactoryProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawlerFactory.CreateCrawler(global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawlerCallback @callback, bool @checkFileFormat) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Proxy over a native snapshot view.
    /// </summary>
    internal class SnapshotViewProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISnapshotView
    {
        
        internal unsafe SnapshotViewProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderFour
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// value() and the implicit operator return the same pointer from GetValue.
        /// </summary>
        public unsafe NativeLayouts.types.Record104 * value()
        {
            return GetValue();;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record104 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
    
    internal partial struct PointerHolderFive
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        public unsafe NativeLayouts.types.NativeBlock046 * value()
        {
            return GetValue();;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.NativeBlock046 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
    
    internal partial struct PointerHolderSix
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        public unsafe NativeLayouts.types.Record103 * value()
        {
            return GetValue();;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record103 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Proxy over the native view of restorable files.
    /// </summary>
    internal class RestorableFilesViewProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IRestorableFilesView
    {
        
        internal unsafe RestorableFilesViewProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderSeven
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record105 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Proxy over the native ISnapshotView2 object.
    /// </summary>
    internal class SnapshotView2Proxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISnapshotView2
    {
        
        internal unsafe SnapshotView2Proxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl
{
    
    
    /// <summary>
    /// Proxy over the native parental control application enumerator.
    /// </summary>
    internal class ApplicationEnumeratorProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IApplicationEnumerator
    {
        
        internal unsafe ApplicationEnumeratorProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        Application global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator.GetCurrent() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator.MoveNext() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator.Reset() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
    
    /// <summary>
    /// Proxy over the native per-user application settings for parental control.
    /// </summary>
    internal class UserApplicationSettingsProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IUserApplicationSettings
    {
        
        internal unsafe UserApplicationSettingsProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        global::System.Collections.Generic.IList<Category> global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.GetCategories() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.GetApplicationEnumerator() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.SetApplicationRestriction(ulong @applicationId, global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.Restriction @restriction) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.SetApplicationCategoryRestriction(global::System.Guid @categoryId, bool @isBlocked) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.TryAddApplication(string @path, out Application @application, out global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.AddApplicationResult @addApplicationResult) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.RemoveApplication(ulong @applicationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        GameSettings global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.GetGameSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.SetGameSettings(GameSettings @gameSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.SetControlEnabled(bool @enabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.GetControlEnabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderEight
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.NativeBlock021 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl
{
    
    
    /// <summary>
    /// Proxy over the native parental control application settings.
    /// </summary>
    internal class ApplicationSettingsProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IApplicationSettings
    {
        
        internal unsafe ApplicationSettingsProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationSettings.GetUserApplicationSettings(string @userId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.RatingSystem global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationSettings.GetGameRatingSystem() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationSettings.SetGameRatingSystem(global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.RatingSystem @ratingSystem) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationSettings.SetDefaultGameRatingSystem() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt
{
    
    
    /// <summary>
    /// Proxy over the native IDntInformation object.
    /// </summary>
    internal class DntInformationProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IDntInformation
    {
        
        internal unsafe DntInformationProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetSupportedSocialNetworks(ref global::System.Collections.Generic.IList<SocialNetwork> @socialNetworks) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetSupportedWebAnalyticsNames(ref global::System.Collections.Generic.IList<string> @webAnalyticsNames) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetSupportedAdAgenciesNames(ref global::System.Collections.Generic.IList<string> @adAgenciesNames) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetSupportedWebBugsNames(ref global::System.Collections.Generic.IList<string> @webBugsNames) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetPartnerSites(ref global::System.Collections.Generic.IList<string> @partnerSites) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetIncompatibleSites(ref global::System.Collections.Generic.IList<string> @incompatibleSites) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderNine
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        public unsafe NativeLayouts.types.NativeRecord55 * value()
        {
            return GetValue();;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.NativeRecord55 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
    
    
    /// <summary>
    /// Proxy over the native ad blocking subscription settings.
    /// </summary>
    internal class SubscriptionsSettingsProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISubscriptionsSettings
    {
        
        internal unsafe SubscriptionsSettingsProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.ISubscriptionsSettings.GetSubscriptionsSettings(string @localization, global::System.Collections.Generic.IList<byte> @user, out global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.LocalizedSubscriptionsSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.ISubscriptionsSettings.SetSubscriptionsSettings(global::System.Collections.Generic.IList<byte> @user, global::System.Collections.Generic.IList<SubscriptionSettings> @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderTen
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        public unsafe NativeLayouts.types.NativeRecord54 * value()
        {
            return GetValue();;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Localization
{
    
    
    /// <summary>
    /// Proxy over the native localization service.
    /// </summary>
    internal class LocalizationServiceProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ILocalizationService
    {
        
        internal unsafe LocalizationServiceProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Localization.ILocalizationService.CultureChanged(string @culture) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
    
    
    /// <summary>
    /// Proxy over the native Wi-Fi protection task settings configuration.
    /// </summary>
    internal class TaskSettingsConfigurationProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ITaskSettingsConfiguration
    {
        
        internal unsafe TaskSettingsConfigurationProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.ITaskSettingsConfiguration.AddToWebSitesSkipList(string @url, ref global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.TaskSettings @taskSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.ITaskSettingsConfiguration.AddToNetworksSkipList(string @ssid, ref global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.TaskSettings @taskSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.ITaskSettingsConfiguration.AddToNetworksSkipListWithReason(string @ssid, global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.SecurityFlaw @reason, ref global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.TaskSettings @taskSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.ITaskSettingsConfiguration.SetGlobalUnsecureReasonsSkipList(global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.SecurityFlaw> @unsecureReasons, ref global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.TaskSettings @taskSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    
    
    /// <summary>
    /// Proxy over the native sleep postponement controller.
    /// </summary>
    internal class SleepPostponementControllerProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISleepPostponementController
    {
        
        internal unsafe SleepPostponementControllerProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISleepPostponementController.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
    
    /// <summary>
    /// Proxy over the native object that postpones system sleep mode.
    /// </summary>
    internal class SystemSleepModePostponerProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISystemSleepModePostponer
    {
        
        internal unsafe SystemSleepModePostponerProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISleepPostponementController global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISystemSleepModePostponer.RequestSleepPostponement(string @reason) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Proxy over the native provider of draft backup tasks.
    /// </summary>
    internal class DraftBackupTaskProviderProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IDraftBackupTaskProvider
    {
        
        internal unsafe DraftBackupTaskProviderProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderEleven
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record101 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Proxy over a native backup storage.
    /// </summary>
    internal class StorageProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IStorage
    {
        
        internal unsafe StorageProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderTwelve
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record100 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
    
    internal partial struct PointerHolderThirteen
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.NativeBlock023 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
    
    internal partial struct PointerHolderFourteen
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record102 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Proxy over the native backup storage manager.
    /// </summary>
    internal class StorageManagerProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IStorageManager
    {
        
        internal unsafe StorageManagerProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderFifteen
    {
        
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record106 * op_Implicit()
        {
            return GetValue();;
        }
        
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

#pragma warning restore 1573
#pragma warning restore 1591
