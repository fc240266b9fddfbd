#pragma warning disable 1591
#pragma warning disable 1573 // Missing XML comment for parameter

namespace NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask
{
    using NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask;
    
    
    /// <summary>
    /// Stands in for a native task controller. Every IBackupTaskController member is an explicit
    /// implementation, so it can only be called through an IBackupTaskController reference, not
    /// through a variable typed as BackupTaskControllerProxy.
    /// </summary>
    internal class BackupTaskControllerProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IBackupTaskController
    {
        
        /// <summary>
        /// Marked unsafe because both parameters are raw pointers. The constructor stores nothing
        /// itself and does no check of its own; BaseProxy receives the object and locator pointers
        /// exactly as given.
        /// </summary>
        internal unsafe BackupTaskControllerProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// A caller expecting true or false from Pause gets an exception instead, so the bool
        /// result is never observed.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.Pause() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No pause state is kept in this class, and Resume ends the same way as Pause, so calling
        /// them in either order gives the same outcome.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.Resume() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Stop throws like the others, so the task it names is neither stopped nor reported as
        /// stopped.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.Stop() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The return type is fully qualified even though the OneshotBackupTask namespace is
        /// imported above. Either spelling names the same BackupTaskState, and no state value is
        /// produced before the exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask.BackupTaskState global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.GetTaskState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No BackupTaskStatistics value is built; the call leaves through the exception before any
        /// counters exist.
        /// </summary>
        BackupTaskStatistics global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.GetStatistics() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Likewise yields no BackupDescription; the exception replaces the return value.
        /// </summary>
        BackupDescription global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.GetBackupDescription() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The failedItems id list is neither forwarded nor read. Whether it is null, empty or full
        /// of duplicates, the result is the same exception, and no FailedBackupItemData list comes
        /// back.
        /// </summary>
        global::System.Collections.Generic.IList<FailedBackupItemData> global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController.GetFailedItemsData(global::System.Collections.Generic.IList<ulong> @failedItems) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderOne
    {
        
        /// <summary>
        /// The struct's only field, a reference to the IStructHolder it wraps. In
        /// default(PointerHolderOne) it is null, and the members below only read it.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// SpecialName flags the op_Implicit name as special in metadata. As an instance method
        /// with no parameter it is still called as op_Implicit(), and it returns the GetValue()
        /// result typed as a Record108 pointer.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record108 * op_Implicit()
        {
            // The result is an unmanaged pointer passed straight through with no null check, so
            // callers need an unsafe context to use it.
            return GetValue();;
        }
        
        /// <summary>
        /// Returns the reference stored in m_value rather than a copy of the object behind it, so
        /// the caller reaches the same holder this struct refers to. On a default struct the result
        /// is null.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask
{
    using NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask;
    
    
    /// <summary>
    /// Proxy for a native factory that would start backup tasks. Like the controller proxy, its
    /// single member is reachable only through the IBackupTaskFactory interface.
    /// </summary>
    internal class BackupTaskFactoryProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IBackupTaskFactory
    {
        
        /// <summary>
        /// Passes both pointers unchanged to BaseProxy; the unsafe modifier is required by the
        /// pointer parameter types.
        /// </summary>
        internal unsafe BackupTaskFactoryProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// None of the five inputs is checked or kept. The name, storage id, items, excluded paths
        /// and callback are all dropped, the callback is never invoked, and no
        /// IBackupTaskController is returned, so this call never leads to a controller proxy.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskFactory.RunBackupTask(string @name, string @storageId, global::System.Collections.Generic.IList<BackupItem> @items, global::System.Collections.Generic.IList<string> @excludedPaths, global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderTwo
    {
        
        /// <summary>
        /// Holds the wrapped IStructHolder. Unlike PointerHolderOne, this declaration offers no
        /// holder() accessor for it.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// The only accessor here is value(); there is no op_Implicit method. It returns the
        /// GetValue() result typed as a Record107 pointer.
        /// </summary>
        public unsafe NativeLayouts.types.Record107 * value()
        {
            // Whatever GetValue returns passes through unchanged, with no null check before the
            // caller dereferences it.
            return GetValue();;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler
{
    
    
    /// <summary>
    /// Proxy for a native crawler over local paths. Each ILocalFilesCrawler member is implemented
    /// explicitly and ends in the Absent() exception.
    /// </summary>
    internal class LocalFilesCrawlerProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ILocalFilesCrawler
    {
        
        /// <summary>
        /// Hands the native object and service locator pointers to BaseProxy without keeping copies
        /// of its own.
        /// </summary>
        internal unsafe LocalFilesCrawlerProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// AddPath issues no ulong id. It throws before one exists, so there is never an id to pass
        /// to RemovePath or GetPathData afterwards.
        /// </summary>
        ulong global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.AddPath(string @path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Every pathId, including zero or one that was never issued, gets the same exception,
        /// because the id is not looked up.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.RemovePath(ulong @pathId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Cancel has no running crawl to stop in this class, and it ends in the exception rather
        /// than returning false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The id list is taken by value and is neither read nor changed, so an empty or null list
        /// is treated no differently from a full one.
        /// </summary>
        global::System.Collections.Generic.IList<PathData> global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.GetPathData(global::System.Collections.Generic.IList<ulong> @pathId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// A count of zero would be a valid ulong answer, but none comes back: the exception
        /// replaces any count.
        /// </summary>
        ulong global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.GetTotalCount() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Same as GetTotalCount. No size is summed, and a caller cannot tell an empty crawl from a
        /// large one through this proxy.
        /// </summary>
        ulong global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.GetTotalSize() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Returns no list of skipped paths, not even an empty one; the caller gets the exception.
        /// </summary>
        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler.GetSkippedPaths() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderThree
    {
        
        /// <summary>
        /// The wrapped IStructHolder for this struct, null when the struct is default-initialised.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Metadata-special name as in PointerHolderOne; here the GetValue() result is typed as a
        /// Record109 pointer.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record109 * op_Implicit()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Gives the caller the same holder reference the struct stores, so changes made through
        /// the holder object are visible through this struct too.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler
{
    
    
    /// <summary>
    /// Proxy for the factory that would create crawlers; its one member is an explicit
    /// ILocalFilesCrawlerFactory implementation.
    /// </summary>
    internal class LocalFilesCrawlerFactoryProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ILocalFilesCrawlerFactory
    {
        
        /// <summary>
        /// Constructor body is empty; all pointer handling belongs to BaseProxy.
        /// </summary>
        internal unsafe LocalFilesCrawlerFactoryProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Neither the callback nor the checkFileFormat flag is used. No ILocalFilesCrawler is
        /// produced by this factory method, so it never yields a LocalFilesCrawlerProxy.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawlerFactory.CreateCrawler(global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawlerCallback @callback, bool @checkFileFormat) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Proxy over a native snapshot view. Its four members report through ResultCode and ref
    /// parameters, but each ends in the Absent() exception before a ResultCode exists.
    /// </summary>
    internal class SnapshotViewProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISnapshotView
    {
        
        /// <summary>
        /// Forwards both pointers to BaseProxy; the unsafe modifier is required for the pointer
        /// parameter types.
        /// </summary>
        internal unsafe SnapshotViewProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// files is passed by ref, so the caller must pass an assigned variable, even if it holds
        /// null. Because the call ends in an exception, that variable keeps whatever it held.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView.GetFiles(ref global::System.Collections.Generic.IList<FileTreeNode> files) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// All six lists are ref parameters, so each caller variable must be assigned beforehand.
        /// None of them is replaced, since the exception leaves before any of the six variables is
        /// written.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView.GetFilesOptimised(ref global::System.Collections.Generic.IList<long> fileId, ref global::System.Collections.Generic.IList<long> parentId, ref global::System.Collections.Generic.IList<long> size, ref global::System.Collections.Generic.IList<string> extension, ref global::System.Collections.Generic.IList<int> isDirectory, ref global::System.Collections.Generic.IList<int> isDeleted) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// fileIds is taken by value and files by ref. The ids are not read, and the caller's files
        /// variable stays as passed.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView.GetDetails(global::System.Collections.Generic.IList<long> fileIds, ref global::System.Collections.Generic.IList<FileInfo> files) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The name and extension filters, the includeDeleted flag, the SortColumn and the
        /// SortOrder are not applied. The caller's fileIds reference is left exactly as it was when
        /// the exception leaves.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView.SortFilter(string nameFilter, string extensionsFilter, bool includeDeleted, SortColumn sortColumn, SortOrder sortOrder, ref global::System.Collections.Generic.IList<long> fileIds) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderFour
    {
        
        /// <summary>
        /// The wrapped IStructHolder, read by the three members that follow.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// value() and op_Implicit() have the same body, both returning the GetValue() result as a
        /// Record104 pointer. Using one rather than the other changes nothing in this struct.
        /// </summary>
        public unsafe NativeLayouts.types.Record104 * value()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// SpecialName metadata flag on an ordinary instance method, duplicating value() above.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record104 * op_Implicit()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Returns the stored holder reference, or null for a default struct.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
    
    internal partial struct PointerHolderFive
    {
        
        /// <summary>
        /// Holder field for the NativeBlock046 view below.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result typed as a NativeBlock046 pointer, with no null check.
        /// </summary>
        public unsafe NativeLayouts.types.NativeBlock046 * value()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Same result as value(); offered under the op_Implicit name with the SpecialName flag.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.NativeBlock046 * op_Implicit()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Exposes the IStructHolder reference itself rather than the pointer derived from it.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
    
    internal partial struct PointerHolderSix
    {
        
        /// <summary>
        /// Holder field for the Record103 view.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result as a Record103 pointer; callers need an unsafe context to
        /// use it.
        /// </summary>
        public unsafe NativeLayouts.types.Record103 * value()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Identical to value() above, reachable under the op_Implicit name.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record103 * op_Implicit()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Returns m_value unchanged, so two calls give the same reference unless the struct itself
        /// is reassigned between them.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Proxy for a native list of restorable items. Its two members end in the Absent() exception.
    /// </summary>
    internal class RestorableFilesViewProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IRestorableFilesView
    {
        
        /// <summary>
        /// Hands the native pointers to BaseProxy.
        /// </summary>
        internal unsafe RestorableFilesViewProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Neither offset nor maxCount is read, so no range, zero or past the end, changes the
        /// outcome. The C# rule that an out parameter is assigned before returning is met because
        /// the body never returns normally, so filesChunk is never set.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IRestorableFilesView.GetChunk(ulong offset, ulong maxCount, out global::System.Collections.Generic.IList<RestorableItem> filesChunk) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Returns no ulong count, so no caller loop over GetChunk can be sized from it through
        /// this proxy.
        /// </summary>
        ulong global::NorveVia.Platform.NativeInterop.Eka.Backup.IRestorableFilesView.GetCount() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderSeven
    {
        
        /// <summary>
        /// Holder field, null in a default-initialised struct.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result typed as a Record105 pointer. This struct has no value()
        /// method, so op_Implicit() is its only pointer accessor.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record105 * op_Implicit()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Returns the holder reference kept in m_value.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Second snapshot-view proxy. It works in restorable items rather than file trees, but each of
    /// its members also ends in the Absent() exception.
    /// </summary>
    internal class SnapshotView2Proxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISnapshotView2
    {
        
        /// <summary>
        /// Passes both pointers to BaseProxy unchanged.
        /// </summary>
        internal unsafe SnapshotView2Proxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// No IRestorableFilesView is produced, so RestorableFilesViewProxy is never reached from
        /// here. Any parentFolderId, negative included, and either includeDeleted value give the
        /// same exception.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView2.GetRestorableItems(long parentFolderId, bool includeDeleted, out IRestorableFilesView restorableFilesView) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The folders out list is left unassigned because the method never returns normally.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView2.GetRestorableFolders(long parentFolderId, bool includeDeleted, out global::System.Collections.Generic.IList<RestorableItem> folders) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The pattern is not read, so a null, empty or wildcard string makes no difference, and no
        /// view is handed back.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView2.GetMatchingItems(string pattern, bool includeDeleted, out IRestorableFilesView restorableFilesView) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl
{
    
    
    /// <summary>
    /// Proxy for a native application enumerator. MoveNext, GetCurrent and Reset all end in the
    /// Absent() exception, so no enumeration can be driven through it.
    /// </summary>
    internal class ApplicationEnumeratorProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IApplicationEnumerator
    {
        
        /// <summary>
        /// Forwards the native object and locator pointers to BaseProxy.
        /// </summary>
        internal unsafe ApplicationEnumeratorProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// There is never a current position, since MoveNext does not return. GetCurrent throws the
        /// same way whether it is called before or after MoveNext.
        /// </summary>
        Application global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator.GetCurrent() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// MoveNext never returns false to signal the end, so a loop of the form while (MoveNext())
        /// leaves by exception on its first test.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator.MoveNext() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Reset returns a bool here rather than void, but that result is never delivered.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator.Reset() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
    
    /// <summary>
    /// Proxy for one user's application settings. Every member, getters and setters alike, ends in
    /// the Absent() exception, and the class keeps no settings of its own.
    /// </summary>
    internal class UserApplicationSettingsProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IUserApplicationSettings
    {
        
        /// <summary>
        /// The constructor only forwards pointers to BaseProxy.
        /// </summary>
        internal unsafe UserApplicationSettingsProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Yields no Category list, not even an empty one.
        /// </summary>
        global::System.Collections.Generic.IList<Category> global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.GetCategories() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No IApplicationEnumerator is created, so ApplicationEnumeratorProxy is not reached
        /// through this path.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.GetApplicationEnumerator() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither the applicationId nor the Restriction value is applied or checked.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.SetApplicationRestriction(ulong @applicationId, global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.Restriction @restriction) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The categoryId Guid and isBlocked flag are ignored, and the call throws instead of
        /// reporting success or failure.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.SetApplicationCategoryRestriction(global::System.Guid @categoryId, bool @isBlocked) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// A caller relying on the Try pattern to avoid exceptions still gets one here, and neither
        /// out value, the application nor the addApplicationResult, is set.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.TryAddApplication(string @path, out Application @application, out global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.AddApplicationResult @addApplicationResult) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No application is removed, whatever the id.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.RemoveApplication(ulong @applicationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No GameSettings value is read or built.
        /// </summary>
        GameSettings global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.GetGameSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The gameSettings argument is not stored, so a later GetGameSettings cannot reflect it.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.SetGameSettings(GameSettings @gameSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No enabled flag is held in this class, so GetControlEnabled cannot return what an
        /// earlier SetControlEnabled passed.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.SetControlEnabled(bool @enabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Ends in the exception rather than returning true or false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings.GetControlEnabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderEight
    {
        
        /// <summary>
        /// Holder field for the NativeBlock021 view.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result typed as a NativeBlock021 pointer; op_Implicit() is this
        /// struct's only pointer accessor.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.NativeBlock021 * op_Implicit()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Returns the stored holder reference.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl
{
    
    
    /// <summary>
    /// Proxy for application settings across users. Its getters, setters and reset to the default
    /// rating system all end in the Absent() exception.
    /// </summary>
    internal class ApplicationSettingsProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IApplicationSettings
    {
        
        /// <summary>
        /// Passes the pointers on to BaseProxy.
        /// </summary>
        internal unsafe ApplicationSettingsProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The userId is not read, whether null, empty or unknown, and no IUserApplicationSettings
        /// is returned, so UserApplicationSettingsProxy is not reached this way.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationSettings.GetUserApplicationSettings(string @userId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No RatingSystem value is returned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.RatingSystem global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationSettings.GetGameRatingSystem() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ratingSystem argument is neither validated nor stored.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationSettings.SetGameRatingSystem(global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.RatingSystem @ratingSystem) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No default is applied, and a later GetGameRatingSystem would throw as well.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationSettings.SetDefaultGameRatingSystem() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt
{
    
    
    /// <summary>
    /// Proxy for a native information source whose six getters each fill a list passed by ref and
    /// return bool.
    /// </summary>
    internal class DntInformationProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IDntInformation
    {
        
        /// <summary>
        /// Forwards both pointers to BaseProxy.
        /// </summary>
        internal unsafe DntInformationProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The ref list must be assigned by the caller before the call. Since the method ends in an
        /// exception, the caller's list reference is neither replaced nor filled, and no bool is
        /// returned.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetSupportedSocialNetworks(ref global::System.Collections.Generic.IList<SocialNetwork> @socialNetworks) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Same pattern as GetSupportedSocialNetworks: the webAnalyticsNames variable keeps its
        /// prior value.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetSupportedWebAnalyticsNames(ref global::System.Collections.Generic.IList<string> @webAnalyticsNames) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Leaves the caller's adAgenciesNames reference untouched.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetSupportedAdAgenciesNames(ref global::System.Collections.Generic.IList<string> @adAgenciesNames) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Leaves webBugsNames as passed.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetSupportedWebBugsNames(ref global::System.Collections.Generic.IList<string> @webBugsNames) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Leaves partnerSites as passed; no list is built.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetPartnerSites(ref global::System.Collections.Generic.IList<string> @partnerSites) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Last of the six getters; incompatibleSites is not replaced.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.IDntInformation.GetIncompatibleSites(ref global::System.Collections.Generic.IList<string> @incompatibleSites) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderNine
    {
        
        /// <summary>
        /// Holder field read by value(), op_Implicit() and holder() below.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result as a NativeRecord55 pointer.
        /// </summary>
        public unsafe NativeLayouts.types.NativeRecord55 * value()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Identical body to value(), under the op_Implicit name.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.NativeRecord55 * op_Implicit()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Returns the holder reference, null in a default struct.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
    
    
    /// <summary>
    /// Proxy for native subscription settings with one getter and one setter, both ending in the
    /// Absent() exception.
    /// </summary>
    internal class SubscriptionsSettingsProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISubscriptionsSettings
    {
        
        /// <summary>
        /// Pointer arguments go straight to BaseProxy.
        /// </summary>
        internal unsafe SubscriptionsSettingsProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The return type is the fully qualified ResultCode. The localization string and the user
        /// byte list are not read, and the settings out value is never assigned because the body
        /// never returns normally.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.ISubscriptionsSettings.GetSubscriptionsSettings(string @localization, global::System.Collections.Generic.IList<byte> @user, out global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.LocalizedSubscriptionsSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither the user bytes nor the settings list is stored, so nothing set here is visible
        /// to a later GetSubscriptionsSettings.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.ISubscriptionsSettings.SetSubscriptionsSettings(global::System.Collections.Generic.IList<byte> @user, global::System.Collections.Generic.IList<SubscriptionSettings> @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderTen
    {
        
        /// <summary>
        /// Holder field; this struct offers no holder() accessor for it.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result typed as a NativeRecord54 pointer. value() is the only
        /// accessor, with no op_Implicit method here.
        /// </summary>
        public unsafe NativeLayouts.types.NativeRecord54 * value()
        {
            return GetValue();;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Localization
{
    
    
    /// <summary>
    /// Proxy for a native localization service with a single explicit member.
    /// </summary>
    internal class LocalizationServiceProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ILocalizationService
    {
        
        internal unsafe LocalizationServiceProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The culture string is not read or passed on, so a culture change is not signalled
        /// through this proxy.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Localization.ILocalizationService.CultureChanged(string @culture) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
    
    
    /// <summary>
    /// Proxy for native task settings configuration. Each member takes a TaskSettings by ref
    /// alongside its input and ends in the Absent() exception.
    /// </summary>
    internal class TaskSettingsConfigurationProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ITaskSettingsConfiguration
    {
        
        /// <summary>
        /// Forwards the native pointers to BaseProxy.
        /// </summary>
        internal unsafe TaskSettingsConfigurationProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The url is not added anywhere, and the caller's taskSettings variable is left as passed.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.ITaskSettingsConfiguration.AddToWebSitesSkipList(string @url, ref global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.TaskSettings @taskSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ssid is ignored, and taskSettings is not updated.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.ITaskSettingsConfiguration.AddToNetworksSkipList(string @ssid, ref global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.TaskSettings @taskSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither the ssid nor the SecurityFlaw reason is recorded; taskSettings stays as passed.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.ITaskSettingsConfiguration.AddToNetworksSkipListWithReason(string @ssid, global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.SecurityFlaw @reason, ref global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.TaskSettings @taskSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The unsecureReasons list is not read, so an empty or null list gives the same exception,
        /// and taskSettings is unchanged.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.ITaskSettingsConfiguration.SetGlobalUnsecureReasonsSkipList(global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.SecurityFlaw> @unsecureReasons, ref global::NorveVia.Platform.NativeInterop.Eka.WifiProtection.TaskSettings @taskSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    
    
    /// <summary>
    /// Proxy for a controller whose only member, Cancel, ends in the Absent() exception.
    /// </summary>
    internal class SleepPostponementControllerProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISleepPostponementController
    {
        
        /// <summary>
        /// Passes both pointers to BaseProxy.
        /// </summary>
        internal unsafe SleepPostponementControllerProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Returns no bool, so a caller cannot learn through it whether anything was cancelled.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISleepPostponementController.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
    
    /// <summary>
    /// Proxy for a service that would return sleep postponement controllers.
    /// </summary>
    internal class SystemSleepModePostponerProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISystemSleepModePostponer
    {
        
        /// <summary>
        /// Hands the pointers to BaseProxy.
        /// </summary>
        internal unsafe SystemSleepModePostponerProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The reason string is not read, and no ISleepPostponementController comes back, so there
        /// is never a controller whose Cancel could be called.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISleepPostponementController global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISystemSleepModePostponer.RequestSleepPostponement(string @reason) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Proxy for native draft backup task storage. Its four members report through ResultCode and
    /// end in the Absent() exception.
    /// </summary>
    internal class DraftBackupTaskProviderProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IDraftBackupTaskProvider
    {
        
        /// <summary>
        /// Forwards the pointers to BaseProxy.
        /// </summary>
        internal unsafe DraftBackupTaskProviderProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// draftTasks is an out parameter that stays unassigned, since the method never returns
        /// normally.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IDraftBackupTaskProvider.GetDrafts(out global::System.Collections.Generic.IList<DraftBackupTaskInfo> draftTasks) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The draftId is not looked up, and no DraftBackupTask is produced.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IDraftBackupTaskProvider.GetDraft(string draftId, out DraftBackupTask draftTask) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// No draft is removed, whatever the id.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IDraftBackupTaskProvider.RemoveDraft(string draftId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The draftTask is not saved, so GetDraft or GetDrafts cannot return it later through this
        /// proxy.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IDraftBackupTaskProvider.SaveDraft(DraftBackupTask draftTask) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderEleven
    {
        
        /// <summary>
        /// Holder field for the Record101 view.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result typed as a Record101 pointer; this is the struct's only
        /// pointer accessor.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record101 * op_Implicit()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Returns the stored IStructHolder reference.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    /// <summary>
    /// Proxy for a single native backup storage, covering open and close, backup listing, restore,
    /// cleanup, authorisation and snapshot views. Each member ends in the Absent() exception.
    /// </summary>
    internal class StorageProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IStorage
    {
        
        /// <summary>
        /// Passes the native object and locator pointers to BaseProxy.
        /// </summary>
        internal unsafe StorageProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Both info getters leave their StorageInfo out parameter unassigned, because neither
        /// method returns normally.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.GetStorageInfo(out StorageInfo info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.GetStorageInfoFromDb(out StorageInfo info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The info argument is not written anywhere.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.SetStorageInfo(StorageInfo info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.GetStorageSize(out StorageSize storageSize) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Neither Open nor OpenWithPasswordCheck opens anything here, so no later call depends on
        /// which one ran first.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.Open() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.OpenWithPasswordCheck() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Close returns no bool and has no open state in this class to release.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.Close() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// No BackupInfo list is produced; the backups out variable stays unassigned.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.GetBackups(out global::System.Collections.Generic.IList<BackupInfo> backups) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The backupId is not read, and no snapshot times come back.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.GetSnapshots(string backupId, out global::System.Collections.Generic.IList<global::System.DateTime> snapshots) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Returns no size, not even zero, for any backupId.
        /// </summary>
        ulong global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.GetLatestBackupSize(string backupId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Neither backupId nor fileName is read, and no history list is returned.
        /// </summary>
        global::System.Collections.Generic.IList<FileHistoryEntry> global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.GetFileHistory(string backupId, string fileName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// No file is restored, and neither the target path nor the snapshot time is used.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.RestoreFile(string backupId, string fileName, string path, global::System.DateTime snapshot) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.RemoveBackup(string backupId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.RenameBackup(string backupId, string newName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// With isPreview either true or false, nothing is removed or measured. cleanedSize is
        /// never assigned, and the leftVersions and cleanupTime inputs are not read.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.Cleanup(bool isPreview, string backupId, global::System.DateTime cleanupTime, uint leftVersions, bool removeDeleted, out ulong cleanedSize) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// No authorisation is started, so AbortAuthorization has nothing to abort; both end the
        /// same way.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.StartAuthorization() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.AbortAuthorization() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// No ISnapshotView is produced, so SnapshotViewProxy is not reached from here.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.GetSnapshotView(string backupId, global::System.DateTime snapshot, out ISnapshotView snapshotView) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Likewise yields no ISnapshotView2, whatever the backupId and snapshotTime.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage.GetSnapshotView2(string backupId, global::System.DateTime snapshotTime, out ISnapshotView2 snapshotView) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderTwelve
    {
        
        /// <summary>
        /// Holder field for the Record100 view.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result typed as a Record100 pointer.
        /// </summary>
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
        
        /// <summary>
        /// Holder field for the NativeBlock023 view.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result typed as a NativeBlock023 pointer.
        /// </summary>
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
        
        /// <summary>
        /// Holder field for the Record102 view.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result typed as a Record102 pointer, with no null check.
        /// </summary>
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
    /// Proxy for the native storage manager, which would create, add, find, authorise and remove
    /// storages. Each member ends in the Absent() exception.
    /// </summary>
    internal class StorageManagerProxy  : NorveVia.Platform.NativeInterop.Details.BaseProxy, IStorageManager
    {
        
        /// <summary>
        /// Hands both pointers to BaseProxy.
        /// </summary>
        internal unsafe StorageManagerProxy(NativeLayouts.IObject * @object, NativeLayouts.IServiceLocator * serviceLocator) : 
                base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// None of the inputs, the dataPassword bytes included, is read or kept, and the
        /// storageInfo out parameter stays unassigned.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.CreateStorage(StorageType storageType, string name, string rootFolder, StorageAccessSettings accessSettings, StorageBackupSettings backupSettings, global::System.Collections.Generic.IList<byte> dataPassword, out StorageInfo storageInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// No storage is activated for the given guid and name.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.ActivateOnlineStorage(string guid, string name, out StorageInfo storageInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.AddStorage(StorageType storageType, string rootFolder, StorageAccessSettings accessSettings, bool shouldAskPassword, out StorageInfo storageInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// No storage is removed, and the removeData flag has no effect.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.RemoveStorage(string guid, bool removeData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Returns no list at all, not an empty one.
        /// </summary>
        global::System.Collections.Generic.IList<StorageInfo> global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.GetStoragesList() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        global::System.Collections.Generic.IList<StorageInfo> global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.FindStoragesAtVolume(string volumePath, bool shouldAskPassword) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// No IStorage is returned, so StorageProxy is not reached through this manager.
        /// </summary>
        IStorage global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.GetStorage(string guid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// hasStorage is never assigned, so the caller cannot read a true or false answer from it.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.CheckForStorage(StorageType storageType, string rootFolder, StorageAccessSettings accessSettings, out bool hasStorage) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.AuthorizeStorage(string guid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.StopAuthorization(string guid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Copies nothing and returns no bool for any guid.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.CopyRecoveryTool(string guid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The storageInfo argument is not read, and storageSize stays unassigned.
        /// </summary>
        ResultCode global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.GetStorageFilesystemSize(StorageInfo storageInfo, out StorageSize storageSize) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// No StorageType is returned, default or otherwise.
        /// </summary>
        StorageType global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManager.GetDefaultOnlineStorageType() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    
    
    internal partial struct PointerHolderFifteen
    {
        
        /// <summary>
        /// Holder field for the Record106 view.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_value;
        
        /// <summary>
        /// Returns the GetValue() result typed as a Record106 pointer.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe NativeLayouts.types.Record106 * op_Implicit()
        {
            return GetValue();;
        }
        
        /// <summary>
        /// Returns the reference kept in m_value, null when the struct is default-initialised.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Details.IStructHolder holder()
        {
            return this.m_value;
        }
    }
}

#pragma warning restore 1573
#pragma warning restore 1591
