/*
 * Turns event-interface objects into raw pointers that do not keep those objects alive, and builds
 * a few values into storage the caller supplies. Each pointer-returning method allocates a weak
 * GCHandle for its argument and returns the handle's numeric value as a void pointer. The methods
 * differ only in the interface type they accept. To get the object back, cast the pointer to nint,
 * call GCHandle.FromIntPtr and read Target, which is null once the object has been collected. The
 * last four methods hand the caller's result buffer to wkg, vay or wkj and return that same buffer
 * pointer.
 */
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop
{
    using System;
    using System.Runtime.InteropServices;

    internal static partial class Module1
    {
        /// <summary>
        /// Accepts any implementation of the backup tasks provider events interface. Every method
        /// down to rsu repeats the same three steps, so a change to the handle type or conversion
        /// here has to be made in each of them to keep the pointers consistent.
        /// </summary>
        internal static unsafe void* rpi(global::NorveVia.Platform.NativeInterop.Eka.Bl.IBackupTasksProviderEvents @object)
        {
            // GCHandleType.Weak means the handle does not keep the object alive. If nothing else
            // holds a strong reference, the next collection can reclaim it and the handle's Target
            // then reads null. Because the type is Weak rather than WeakTrackResurrection, Target
            // is cleared before the object's finalizer would run.
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            // The explicit conversion gives the same value as GCHandle.ToIntPtr. It identifies the
            // handle, not the object's memory, because the handle is not pinned, so the value
            // stays valid while the collector moves the object around.
            var handleValue = (nint)handle;
            // ToPointer only reinterprets the bits of the nint; nothing is copied or allocated.
            // The reverse route is (GCHandle)(nint)pointer or GCHandle.FromIntPtr((nint)pointer).
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Every call allocates a fresh handle. Passing the same scanner object twice gives two
        /// distinct pointers, and each needs its own GCHandle.Free.
        /// </summary>
        internal static unsafe void* rpj(global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IOpenPortsScannerEvents @object)
        {
            // The handle outlives the object it refers to. Collection of the object only empties
            // Target, and the handle stays allocated until GCHandle.Free is called on it.
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// If a struct implementing this interface is passed, it is boxed for the call and the weak
        /// handle targets that box. Nothing else references the box, so the next collection can
        /// reclaim it.
        /// </summary>
        internal static unsafe void* rpk(global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IWirelessWeakSettingsEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// A caller that wants this searcher object to stay reachable through the pointer must keep
        /// its own strong reference for as long as the pointer is in use; this method adds none.
        /// </summary>
        internal static unsafe void* rpl(global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcherEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// After the handle behind the returned pointer has been freed, the pointer no longer names
        /// a valid handle and must not be passed to GCHandle.FromIntPtr again.
        /// </summary>
        internal static unsafe void* rpm(global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistryEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Code that turns this pointer back into a handle has to test Target for null before
        /// calling into the network manager object, because a weak handle does not guarantee the
        /// object still exists.
        /// </summary>
        internal static unsafe void* rpn(global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManagerEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Each live handle occupies an entry in the runtime's handle table. The number of
        /// outstanding handles therefore rises by one per call until matching Free calls are made.
        /// </summary>
        internal static unsafe void* rpo(global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IExtendedUpdateStatusEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// The returned value is an opaque token. Reading memory through it does not reach the
        /// registry object's fields; only a conversion back to GCHandle recovers the object.
        /// </summary>
        internal static unsafe void* rpp(global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IOutdatedProductRegistryEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// No copy of the object is made. Target on the recovered handle returns the very reference
        /// that was passed in, so reference equality with the original holds while it is alive.
        /// </summary>
        internal static unsafe void* rpq(global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateRegistryEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Holding only the returned pointer does not stop the threat events object from being
        /// collected; the pointer carries no ownership.
        /// </summary>
        internal static unsafe void* rpr(global::NorveVia.Platform.NativeInterop.Eka.Antimalware.IThreatEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// This takes a single status-event interface rather than an events collection, but the
        /// handling is identical: one weak handle per call, returned as a void pointer.
        /// </summary>
        internal static unsafe void* rps(global::NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusEvent @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// The pointer width follows the process. In a 64-bit process the handle value fills 8
        /// bytes, in a 32-bit process 4, and ToPointer carries it over unchanged.
        /// </summary>
        internal static unsafe void* rpt(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpScenarioRejectedEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Once the last strong reference to the object is gone, any later use of this pointer may
        /// see a null Target, even though the pointer itself is still held.
        /// </summary>
        internal static unsafe void* rpu(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpHybridActivationScenarioRevokedEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// The conversion runs GCHandle, then nint, then void*. Undoing it needs the pointer cast
        /// to nint first, because no conversion from void* to GCHandle exists.
        /// </summary>
        internal static unsafe void* rpv(global::NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager.ICryptoManagerEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// With GCHandleType.Normal the storage manager object would stay alive until Free. With
        /// Weak, only other references decide its lifetime.
        /// </summary>
        internal static unsafe void* rpw(global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManagerEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// The handle is not pinned, so AddrOfPinnedObject cannot be used on it. The pointer gives
        /// no way to reach the object's data directly.
        /// </summary>
        internal static unsafe void* rpx(global::NorveVia.Platform.NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// The same weak wrapping applies to drive health monitor objects; the returned value names
        /// a handle, never a location inside the object.
        /// </summary>
        internal static unsafe void* rpy(global::NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// On a handle recovered from this pointer, IsAllocated reports whether the handle has been
        /// freed, not whether the notifications object is still alive. Liveness needs the null
        /// check on Target.
        /// </summary>
        internal static unsafe void* rpz(global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// If one object implements both the internet state and network state interfaces and is
        /// passed here and to rqb, it gets two separate handles with two separate pointers.
        /// </summary>
        internal static unsafe void* rqa(global::NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.IInternetStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqb(global::NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.INetworkStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// If this object has a finalizer, Target is already null by the time that finalizer runs,
        /// because Weak handles are cleared before finalization.
        /// </summary>
        internal static unsafe void* rqc(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IGuiRestartControlEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqd(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqe(global::NorveVia.Platform.NativeInterop.Eka.Bl.IBasesGracePeriodEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqf(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Nothing here catches exceptions. Anything thrown by GCHandle.Alloc passes straight to
        /// the caller and no pointer is produced.
        /// </summary>
        internal static unsafe void* rqg(global::NorveVia.Platform.NativeInterop.Eka.Tracer.ITracerEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqh(global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IErrorReportNotifications @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqi(global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateNotifications @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqj(global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstallationStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Like rps, this accepts a single event interface. The pointer is built the same way and
        /// has the same lifetime rules.
        /// </summary>
        internal static unsafe void* rqk(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProviderEvent @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rql(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqm(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentUpdateNotification @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqn(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.IPrimaryLicenseChangedEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqo(global::NorveVia.Platform.NativeInterop.Eka.Sw.IHeuristicInfoProviderEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// The pointer records nothing about the interface type. Whoever converts it back must cast
        /// Target to the product state events interface, and an explicit cast to the wrong
        /// interface throws InvalidCastException.
        /// </summary>
        internal static unsafe void* rqp(global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProductStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqq(global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductModeForceActivationChangedEvent @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqr(global::NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IDetectedCompromisedAccountsStorageEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqs(global::NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing.IKfaLicenseTransformEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqt(global::NorveVia.Platform.NativeInterop.Eka.Bl.IIpmBriefStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// The license changed events object is wrapped like all the others. Two licensing-related
        /// methods can return pointers for the same object, and freeing one handle leaves the other
        /// intact.
        /// </summary>
        internal static unsafe void* rqu(global::NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.ILicenseChangedEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqv(global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseManagerEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqw(global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAcceptanceFactChangedEvent @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqx(global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IReportsWriterEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqy(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rqz(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskConfigEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rra(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskConfigEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrb(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Nothing ties a handle to the method that created it. A pointer from any of these methods
        /// can be released through GCHandle.FromIntPtr((nint)pointer).Free(), whatever the
        /// interface type.
        /// </summary>
        internal static unsafe void* rrc(global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ILicenseStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrd(global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProfileStatisticsMonitorEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rre(global::NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.IFdePasswordRequestEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// The parameter is a requests interface rather than an events interface, but it is wrapped
        /// exactly the same way.
        /// </summary>
        internal static unsafe void* rrf(global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableModeRequests @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrg(global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ICryptoArchiveEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrh(global::NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.IRemovableDriveEncryptionEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rri(global::NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.IChallengeResponseFacadeEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrj(global::NorveVia.Platform.NativeInterop.Eka.Product.IPersonalCloudStatusEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrk(global::NorveVia.Platform.NativeInterop.Eka.Product.Update.IRollbackAvailabilityEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// The task events object is referenced only weakly. Calls made through a recovered handle
        /// must allow for Target being null at any point after the caller drops its own reference.
        /// </summary>
        internal static unsafe void* rrl(global::NorveVia.Platform.NativeInterop.Eka.Product.Ztna.IRaVpnTaskEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrm(global::NorveVia.Platform.NativeInterop.Eka.Bl.ISafeKidsIntegrationDispositionEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrn(global::NorveVia.Platform.NativeInterop.Eka.Bl.IKlProductCompatibilityEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rro(global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IMarketplaceContentEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrp(global::NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioDataShareUpdateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrq(global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioInstallationDetectionEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrr(global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioDownloadEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrs(global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Repeated for protection score events: a new weak handle per call, returned as its raw
        /// pointer value.
        /// </summary>
        internal static unsafe void* rrt(global::NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.IProtectionScoreEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rru(global::NorveVia.Platform.NativeInterop.Eka.Bl.IMspInstallFinishedEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrv(global::NorveVia.Platform.NativeInterop.Eka.Bl.IBrowserPluginsInfoEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrw(global::NorveVia.Platform.NativeInterop.Eka.Bl.IXmppClientEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrx(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IProductNameEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rry(global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseAccountBasedChangeEvent @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rrz(global::NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IActivityReportEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsa(global::NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioManagerEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Both this method and rqp take a product state interface, but the interfaces differ.
        /// Their pointers look the same, so the cast of Target must match the method that produced
        /// the pointer.
        /// </summary>
        internal static unsafe void* rsb(global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductStateChangedEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsc(global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IUpdateCompletedSuccessfullyEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsd(global::NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr.IMdrBlobStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rse(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsf(global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ISimplifiedModeEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsg(global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.IBadUsbStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsh(global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.IPolicyStateEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsi(global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ISvmConnectionStatusEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsj(global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IViisConnectionStatusEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsk(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedAgreementsEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// A component status object gets the same treatment. Freeing its handle does not affect
        /// the object, only the ability to reach it through this pointer.
        /// </summary>
        internal static unsafe void* rsl(global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.IComponentStatusChangeEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsm(global::NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsn(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rso(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsp(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUINotificationQueueEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsq(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueueEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rsr(global::NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementRequstBreakerEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rss(global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationDistributiveEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        internal static unsafe void* rst(global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// This is the last of the weak-handle methods. The methods after it fill caller-supplied
        /// storage instead of allocating handles.
        /// </summary>
        internal static unsafe void* rsu(global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageEvents @object)
        {
            var handle = GCHandle.Alloc(@object, GCHandleType.Weak);
            var handleValue = (nint)handle;
            return handleValue.ToPointer();
        }
        /// <summary>
        /// Fills storage the caller already owns. The buffer is passed to wkg typed as std.bqd*,
        /// together with both arguments unchanged, and the same buffer pointer is returned. rte
        /// follows the same pattern for a different result type.
        /// </summary>
        internal static unsafe global::std.awj* rsv(global::std.awj* __return_storage_ptr__, global::std.bqb* _0, global::std.bqc* _1)
        {
            // The cast lets this method and rte share one wkg for the two result types. No memory
            // is allocated here, so the result lives wherever the caller's buffer lives.
            wkg((global::std.bqd*)__return_storage_ptr__, _0, _1);
            // Returning the incoming pointer lets the call be used as an expression. For example,
            // rsv(buf, a, b) evaluates to buf, which by then holds what wkg wrote.
            return __return_storage_ptr__;
        }
        /// <summary>
        /// Passes both the result buffer and _0 to vay, each viewed as an eka.types.ei pointer, and
        /// returns the result buffer.
        /// </summary>
        internal static unsafe global::ksn.stat.safe_banking_feedback.SystemInfo* rsw(global::ksn.stat.safe_banking_feedback.SystemInfo* __return_storage_ptr__, global::ksn.stat.safe_banking_feedback.SystemInfo* _0)
        {
            // Both pointers get the same cast, so vay sees source and destination as the same
            // type. The caller's buffer must be at least as large as a SystemInfo.
            vay((global::eka.types.ei*)__return_storage_ptr__, (global::eka.types.ei*)_0);
            return __return_storage_ptr__;
        }
        /// <summary>
        /// Builds the result in two parts: the leading int is copied directly from _0, and
        /// everything from byte 4 onward is passed to wkj.
        /// </summary>
        internal static unsafe global::zalsalio_integration.storage_statistics.PasswordStatistics* rtd(global::zalsalio_integration.storage_statistics.PasswordStatistics* __return_storage_ptr__, global::zalsalio_integration.storage_statistics.PasswordStatistics* _0)
        {
            *(int*)__return_storage_ptr__ = *(int*)_0;
            // The +4 skips the int copied just before. With the result buffer at p and the source
            // at q, bytes p to p+3 receive q's leading int, then wkj gets p+4 and q+4 as eka.bou
            // pointers. The int is written before wkj runs.
            wkj((global::eka.bou*)((nint)__return_storage_ptr__ + 4), (global::eka.bou*)((nint)_0 + 4));
            // The result pointer is returned only after both the int copy and the wkj call have
            // finished, so the caller sees a fully built value.
            return __return_storage_ptr__;
        }
        /// <summary>
        /// Same shape as rsv, but the result type is std.bqe. wkg receives the same bqb and bqc
        /// argument types here as it does in rsv.
        /// </summary>
        internal static unsafe global::std.bqe* rte(global::std.bqe* __return_storage_ptr__, global::std.bqb* _0, global::std.bqc* _1)
        {
            // The result buffer is cast to std.bqd* here just as in rsv, so the two methods differ
            // only in the result type they declare.
            wkg((global::std.bqd*)__return_storage_ptr__, _0, _1);
            return __return_storage_ptr__;
        }
    }
}
