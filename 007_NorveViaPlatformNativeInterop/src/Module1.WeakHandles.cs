/*
 * Converts managed listener objects into opaque native pointers backed by weak GC handles. There
 * is one static method per listener interface, and every method has the same body. Each call
 * allocates a fresh GCHandle of type Weak, turns it into an IntPtr and then into a void*, so
 * unmanaged code can hold a token for the listener without keeping it alive. The listener is
 * recovered by passing the pointer back through GCHandle.FromIntPtr and reading Target, which
 * becomes null once the object has been collected. The methods share no state, and the handles
 * they create stay allocated until GCHandle.Free is called on them, which no method here does.
 */
using System.Runtime.InteropServices;
using Eka = NorveVia.Platform.NativeInterop.Eka;

internal partial class Module1
{
	/// <summary>
	/// Alloc registers the object in the runtime's handle table without rooting it, ToIntPtr yields
	/// that entry's value, and ToPointer reinterprets it as void*. The pointer names the handle,
	/// not the object's memory, so it stays valid when a compacting collection moves the listener.
	/// </summary>
	internal static unsafe void* WeakHandleForOutdatedBlockingApplicationsMonitorEvents(Eka.Bl.VulnerabilityPrevention.IOutdatedBlockingApplicationsMonitorEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForUnwantedBlockingApplicationsMonitorEvents(Eka.Bl.VulnerabilityPrevention.IUnwantedBlockingApplicationsMonitorEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// Every call creates a new handle, even for an object passed in before. Calling this twice
	/// with the same listener gives two different pointers, and each one needs its own
	/// GCHandle.Free.
	/// </summary>
	internal static unsafe void* WeakHandleForIgnoredProductRegistryEvents(Eka.Antimalware.UnwantedProducts.IIgnoredProductRegistryEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForUnwantedProductRegistryEvents(Eka.Antimalware.UnwantedProducts.IUnwantedProductRegistryEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForKsdeInstallationStateEvents(Eka.Kis.Ui.IKsdeInstallationStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// Because the handle is weak, something else must keep a strong reference to the listener for
	/// as long as callbacks are wanted. With no other reference, the next collection can clear
	/// Target even though the pointer still refers to a live handle.
	/// </summary>
	internal static unsafe void* WeakHandleForKsdeDownloadEvents(Eka.Kis.Ui.IKsdeDownloadEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForKsdeFacadeConnectionEvents(Eka.Ksde.IKsdeFacadeConnectionEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForWiFiProtectionStateEvents(Eka.Ksde.InterproductFacade.IWiFiProtectionStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// Worked example: for a listener L, p = WeakHandleForKsdeVpnConnectionEvents(L), and
	/// GCHandle.FromIntPtr((IntPtr)p).Target returns L while L is referenced elsewhere. After the
	/// last such reference goes and a GC runs, the same lookup returns null, and p remains
	/// allocated until freed.
	/// </summary>
	internal static unsafe void* WeakHandleForKsdeVpnConnectionEvents(Eka.Ksde.IKsdeVpnConnectionEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForKsdeLicenseEvents(Eka.Ksde.IKsdeLicenseEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForWeakSettingsPerUserFacadeEvents(Eka.Bl.WeakSettings.IWeakSettingsPerUserFacadeEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// GCHandle.Alloc accepts a null argument and yields a valid handle whose Target is null. A
	/// consumer reading Target therefore cannot tell a null listener from one that has already been
	/// collected.
	/// </summary>
	internal static unsafe void* WeakHandleForWeakSettingsScanStateEvents(Eka.Bl.WeakSettings.IWeakSettingsScanStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForWeakSettingsAutoDetectionStateEvents(Eka.Bl.WeakSettings.IWeakSettingsAutoDetectionStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForDecryptImageServiceEvents(Eka.Backup.IDecryptImageServiceEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// GCHandleType.Weak, unlike WeakTrackResurrection, is cleared before the object's finalizer
	/// runs. A listener that resurrects itself during finalization is therefore not reachable again
	/// through this pointer.
	/// </summary>
	internal static unsafe void* WeakHandleForBackupTasksProviderEvents(Eka.Bl.IBackupTasksProviderEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForOpenPortsScannerEvents(Eka.Bl.HomeDeviceProtection.IOpenPortsScannerEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForWirelessWeakSettingsEvents(Eka.Bl.HomeDeviceProtection.IWirelessWeakSettingsEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// The parameter type only constrains callers at compile time. The handle stores the object
	/// reference itself, so Target comes back typed as object and must be cast to
	/// IHomeDeviceSearcherEvents by whoever reads it.
	/// </summary>
	internal static unsafe void* WeakHandleForHomeDeviceSearcherEvents(Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcherEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForHomeDeviceRegistryEvents(Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistryEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForHomeNetworkManagerEvents(Eka.Bl.HomeDeviceProtection.IHomeNetworkManagerEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForExtendedUpdateStatusEvents(Eka.Bl.VulnerabilityPrevention.IExtendedUpdateStatusEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForOutdatedProductRegistryEvents(Eka.Antimalware.PatchManagement.IOutdatedProductRegistryEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForIgnoredUpdateRegistryEvents(Eka.Antimalware.PatchManagement.IIgnoredUpdateRegistryEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// Nothing here catches exceptions. If Alloc throws, for instance OutOfMemoryException when the
	/// handle table cannot grow, no handle exists yet and there is nothing to release.
	/// </summary>
	internal static unsafe void* WeakHandleForThreatEvents(Eka.Antimalware.IThreatEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForKsnStatusEvent(Eka.Ksn.IKsnStatusEvent @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForStorageManagerEvents(Eka.Backup.IStorageManagerEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// An allocated handle never converts to the zero pointer, so a consumer can reserve a null
	/// void* to mean that no listener was registered.
	/// </summary>
	internal static unsafe void* WeakHandleForDraftBackupTaskProviderEvents(Eka.Backup.IDraftBackupTaskProviderEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForDriveHealthMonitorEvents(Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForNotificationsProviderEvents(Eka.Bl.NotificationCenter.INotificationsProviderEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// A weak handle cannot be pinned, and AddrOfPinnedObject is invalid on it. The returned
	/// pointer must only be turned back into a GCHandle, never dereferenced as if it pointed at the
	/// listener's fields.
	/// </summary>
	internal static unsafe void* WeakHandleForInternetStateEvents(Eka.NetworkStateProvider.IInternetStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForNetworkStateEvents(Eka.NetworkStateProvider.INetworkStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForGuiRestartControlEvents(Eka.ProductPlatform.IGuiRestartControlEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// Pointer equality does not follow listener identity, because two handles for the same object
	/// differ. Code that matches registrations should compare Target references, not the raw
	/// pointers.
	/// </summary>
	internal static unsafe void* WeakHandleForIpmUserPreferencesEvents(Eka.ProductPlatform.Ipm.IIpmUserPreferencesEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForBasesGracePeriodEvents(Eka.Bl.IBasesGracePeriodEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForShowNewsNotificationsEvents(Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// The unsafe modifier is needed only because IntPtr.ToPointer returns void*; the rest of the
	/// expression is ordinary managed code.
	/// </summary>
	internal static unsafe void* WeakHandleForTracerEvents(Eka.Tracer.ITracerEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForErrorReportNotifications(Eka.Bl.ProductUpdate.IErrorReportNotifications @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForProductUpdateNotifications(Eka.Bl.ProductUpdate.IProductUpdateNotifications @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// The pointer's width follows IntPtr: four bytes in a 32-bit process and eight in a 64-bit
	/// one. It has meaning only inside the process that created the handle.
	/// </summary>
	internal static unsafe void* WeakHandleForKlProductInstallationStateEvents(Eka.Kis.Ui.IKlProductInstallationStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForProductFeatureProviderEvent(Eka.ProductPlatform.IProductFeatureProviderEvent @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForSupportInfoCollectorEvents(Eka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// Converting back needs the exact value returned here: GCHandle.FromIntPtr(new IntPtr(p))
	/// restores the handle, whereas any altered pointer gives undefined results.
	/// </summary>
	internal static unsafe void* WeakHandleForContentUpdateNotification(Eka.ProductPlatform.Ipm.IContentUpdateNotification @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForPrimaryLicenseChangedEvents(Eka.ProductPlatform.Licensing.IPrimaryLicenseChangedEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForProductModeForceActivationChangedEvent(Eka.Bl.IProductModeForceActivationChangedEvent @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// Freeing the same pointer twice, or using it after Free, is invalid, so exactly one party
	/// should own the release of each handle this method produces.
	/// </summary>
	internal static unsafe void* WeakHandleForDetectedCompromisedAccountsStorageEvents(Eka.Bl.UserAccountsCheck.IDetectedCompromisedAccountsStorageEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForHeuristicInfoProviderEvents(Eka.Sw.IHeuristicInfoProviderEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForFacadeProductStateEvents(Eka.Product.Facade.IProductStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// Setting Target on the restored handle repoints it to another object without changing the
	/// pointer, so native code holding that pointer would then reach the new object.
	/// </summary>
	internal static unsafe void* WeakHandleForKfaLicenseTransformEvents(Eka.Bl.Kfa.Licensing.IKfaLicenseTransformEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForIpmBriefStateEvents(Eka.Bl.IIpmBriefStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForLicenseChangedEvents(Eka.Bl.Licensing.ILicenseChangedEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// The methods are static and take the object as their only input, so no Module1 instance is
	/// needed and the result depends on nothing but the argument.
	/// </summary>
	internal static unsafe void* WeakHandleForLicenseManagerEvents(Eka.Bl.ILicenseManagerEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForAcceptanceFactChangedEvent(Eka.Licensing.Agreements.IAcceptanceFactChangedEvent @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForReportsWriterEvents(Eka.Bl.Reporting.IReportsWriterEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// The monitoring-task state and config listeners get handles from separate methods. One object
	/// implementing both interfaces and passed to both methods yields two independent handles.
	/// </summary>
	internal static unsafe void* WeakHandleForMonitoringTaskStateEvents(Eka.AppCore.Facade.IMonitoringTaskStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForMonitoringTaskConfigEvents(Eka.AppCore.Facade.IMonitoringTaskConfigEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForOnDemandTaskConfigEvents(Eka.AppCore.Facade.IOnDemandTaskConfigEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// A handle left unfreed keeps its table slot even after Target turns null. Collecting the
	/// listener clears the target but does not release the slot.
	/// </summary>
	internal static unsafe void* WeakHandleForOnDemandTaskStateEvents(Eka.AppCore.Facade.IOnDemandTaskStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForSafeKidsIntegrationDispositionEvents(Eka.Bl.ISafeKidsIntegrationDispositionEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForKlProductCompatibilityEvents(Eka.Bl.IKlProductCompatibilityEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// The GCHandle struct only wraps the number that ToIntPtr returns, so the pointer carries the
	/// handle completely and no managed copy of the struct needs to be kept.
	/// </summary>
	internal static unsafe void* WeakHandleForMarketplaceContentEvents(Eka.Kis.Ui.IMarketplaceContentEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForZalsalioDataShareUpdateEvents(Eka.Bl.IZalsalioDataShareUpdateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForZalsalioInstallationDetectionEvents(Eka.Kis.Ui.IZalsalioInstallationDetectionEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// Reading Target while the listener is alive gives the reader a strong reference for as long
	/// as it holds the result. That keeps the listener alive during a callback even if other
	/// references are dropped meanwhile.
	/// </summary>
	internal static unsafe void* WeakHandleForZalsalioDownloadEvents(Eka.Kis.Ui.IZalsalioDownloadEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForKlProductDownloadEvents(Eka.Kis.Ui.IKlProductDownloadEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForUcpScenarioRejectedEvents(Eka.Bl.Activation.IUcpScenarioRejectedEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// IsAllocated on the restored handle reports only whether the handle has been freed, not
	/// whether the listener still exists; a null Target is the test for that.
	/// </summary>
	internal static unsafe void* WeakHandleForUcpHybridActivationScenarioRevokedEvents(Eka.Bl.Activation.IUcpHybridActivationScenarioRevokedEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForCryptoManagerEvents(Eka.Bl.CryptoManager.ICryptoManagerEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForProtectionScoreEvents(Eka.Bl.ProtectionScore.IProtectionScoreEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForMspInstallFinishedEvents(Eka.Bl.IMspInstallFinishedEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForBrowserPluginsInfoEvents(Eka.Bl.IBrowserPluginsInfoEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForXmppClientEvents(Eka.Bl.IXmppClientEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// The conversion is lossless both ways, because ToPointer keeps every bit of the IntPtr, so
	/// (IntPtr)p equals the value ToIntPtr produced.
	/// </summary>
	internal static unsafe void* WeakHandleForProductNameEvents(Eka.ProductPlatform.Bl.IProductNameEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForLicenseAccountBasedChangeEvent(Eka.Bl.ILicenseAccountBasedChangeEvent @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForActivityReportEvents(Eka.Bl.Reporting.IActivityReportEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForStartupScenarioManagerEvents(Eka.Bl.IStartupScenarioManagerEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForProductStateChangedEvents(Eka.Bl.IProductStateChangedEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForUpdateCompletedSuccessfullyEvents(Eka.Product.Ksvla.IUpdateCompletedSuccessfullyEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// The handle refers to the underlying object, not to an interface-specific wrapper. Casting
	/// Target to any other interface that the object implements therefore also works.
	/// </summary>
	internal static unsafe void* WeakHandleForMdrBlobStateEvents(Eka.Product.Component.Mdr.IMdrBlobStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForSideBySideProtectionEvents(Eka.ProductPlatform.ISideBySideProtectionEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForSimplifiedModeEvents(Eka.Product.Facade.Tray.ISimplifiedModeEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForBadUsbStateEvents(Eka.Product.Facade.IBadUsbStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForPolicyStateEvents(Eka.Product.Facade.IPolicyStateEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForSvmConnectionStatusEvents(Eka.Product.Ksvla.ISvmConnectionStatusEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// A listener that has been disposed but is still referenced stays reachable through Target.
	/// The weak handle tracks only collection, not any disposed state of the object.
	/// </summary>
	internal static unsafe void* WeakHandleForViisConnectionStatusEvents(Eka.Product.Ksvla.IViisConnectionStatusEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForAggregatedAgreementsEvents(Eka.ProductPlatform.IAggregatedAgreementsEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForComponentStatusChangeEvents(Eka.Product.Facade.ComponentStatusProvider.IComponentStatusChangeEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForCompatibleSettingsEvents(Eka.CompatibilityLayer.ICompatibleSettingsEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForTraceControlEvents(Eka.ProductPlatform.Traces.ITraceControlEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForAdvancedDisinfectionEvents(Eka.ProductPlatform.IAdvancedDisinfectionEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// The handle neither orders nor counts registrations, so registering the same queue listener
	/// repeatedly simply allocates more handles.
	/// </summary>
	internal static unsafe void* WeakHandleForUINotificationQueueEvents(Eka.ProductPlatform.IUINotificationQueueEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForBalloonQueueEvents(Eka.ProductPlatform.IBalloonQueueEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForKsnAgreementRequstBreakerEvents(Eka.Product.IKsnAgreementRequstBreakerEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	internal static unsafe void* WeakHandleForKesKartMigrationDistributiveEvents(Eka.Product.Kart.KesMigration.IKesKartMigrationDistributiveEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();

	/// <summary>
	/// After Free, the runtime may reuse the handle's slot for an unrelated object. A stale pointer
	/// converted back could then yield that object as Target, so the pointer should be discarded
	/// when it is freed.
	/// </summary>
	internal static unsafe void* WeakHandleForRegistrationEvents(Eka.Product.Kart.Registration.IRegistrationEvents @object) =>
		GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
}
