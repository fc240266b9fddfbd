/*
 * Converts interface objects between native pointers and managed wrappers for the Module1 partial
 * class. Each Create* method passes a native layout pointer through a ConvertToEka* call, then
 * passes that result and a service locator to a CastTo* or To* call, and returns the managed
 * interface. The To* methods with a single parameter go the other way and return the native
 * interface pointer from a ConvertToNative* call. A second group keeps managed listeners reachable
 * from native records: the first 64 bits of a record hold a GCHandle, which Allocate* creates
 * empty, Store* fills, Resolve* reads and Free* releases and zeroes. Get*Pointer methods turn an
 * EkaStruct wrapper into a typed native struct pointer, and ReadOptionalInt64 turns a native
 * optional long into a nullable Int64.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Clr;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.AbTest;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;



internal unsafe partial class Module1
{
    /// <summary>
    /// Passes the NativeHandle032 to ConvertToEkaISnapshotView, then passes that result and the
    /// locator to ToSnapshotView. This method adds no null check of its own, so a null value
    /// pointer reaches the conversion step as is.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView CreateSnapshotView(NativeLayouts.NativeHandle032*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return ToSnapshotView(ConvertToEkaISnapshotView(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Uses the same two-step path as CreateSnapshotView, but with NativeHandle031 and the second
    /// snapshot view interface. This pair uses a To* method as its second step, while most Create*
    /// methods here use a CastTo* method.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView2 CreateSnapshotView2(NativeLayouts.NativeHandle031*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return ToSnapshotView2(ConvertToEkaISnapshotView2(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the NativeHandle033 with ConvertToEkaIStorage, then calls CastToStorage with the
    /// locator. The order is fixed because the cast step takes the converted value, not the raw
    /// pointer.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.IStorage CreateStorage(NativeLayouts.NativeHandle033*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToStorage(ConvertToEkaIStorage(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Works in the opposite direction to the Create* methods. It returns the native callback
    /// pointer that ConvertToNativeIApplicationSecurityRatingCallback produces for a
    /// NativeHandle023, with no service locator and no change to the result.
    /// </summary>
    internal static unsafe app_ctrl.facade.product.ui.IApplicationSecurityRatingCallback*  ToApplicationSecurityRatingCallback(NativeLayouts.NativeHandle023* from)
                    {

                            return ConvertToNativeIApplicationSecurityRatingCallback(from);
                    }
    /// <summary>
    /// Returns the native module info callback pointer from ConvertToNativeIModuleKsnInfoCallback
    /// for a NativeHandle024, unchanged.
    /// </summary>
    internal static unsafe app_ctrl.facade.product.ui.IModuleKsnInfoCallback*  ToModuleKsnInfoCallback(NativeLayouts.NativeHandle024* from)
                    {

                            return ConvertToNativeIModuleKsnInfoCallback(from);
                    }
    /// <summary>
    /// Builds the statistics sender wrapper from a NativeRecord123. The record pointer goes through
    /// ConvertToEkaIStatisticsSender, and that result goes to CastToStatisticsSender together with
    /// the locator.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.IStatisticsSender CreateStatisticsSender(NativeLayouts.NativeRecord123*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToStatisticsSender(ConvertToEkaIStatisticsSender(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Returns the native cloud info handler pointer that ConvertToNativeICloudInfoHandler yields
    /// for a NativeRecord121.
    /// </summary>
    internal static unsafe ksn.cloud_info.ICloudInfoHandler*  ToCloudInfoHandler(NativeLayouts.NativeRecord121* from)
                    {

                            return ConvertToNativeICloudInfoHandler(from);
                    }
    /// <summary>
    /// Returns the native status event pointer from ConvertToNativeIKsnStatusEvent for a
    /// NativeRecord119. Like the other To* methods, it passes its argument on without checking it.
    /// </summary>
    internal static unsafe ksn.IKsnStatusEvent*  ToKsnStatusEvent(NativeLayouts.NativeRecord119* from)
                    {

                            return ConvertToNativeIKsnStatusEvent(from);
                    }
    /// <summary>
    /// Returns the native file info callback pointer that ConvertToNativeIFileInfoCallback produces
    /// for a NativeRecord122.
    /// </summary>
    internal static unsafe ksn.facade.hips.IFileInfoCallback*  ToFileInfoCallback(NativeLayouts.NativeRecord122* from)
                    {

                            return ConvertToNativeIFileInfoCallback(from);
                    }
    /// <summary>
    /// First of the patch management wrappers. Each of them takes an Int64Block pointer instead of
    /// a handle type, and the block number differs per interface (004 here; 006, 005, 012 and 009
    /// below). Because the pointers are typed, passing the wrong block type fails at compile time.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IBlockingProcessCollection CreateBlockingProcessCollection(NativeLayouts.Int64Block004*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToBlockingProcessCollection(ConvertToEkaIBlockingProcessCollection(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the Int64Block006 with ConvertToEkaIIgnoredUpdateControl, then passes the result
    /// and the locator to CastToIgnoredUpdateControl.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateControl CreateIgnoredUpdateControl(NativeLayouts.Int64Block006*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToIgnoredUpdateControl(ConvertToEkaIIgnoredUpdateControl(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the Int64Block005 with ConvertToEkaIIgnoredUpdateCollection, then passes it with
    /// the locator to CastToIgnoredUpdateCollection.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateCollection CreateIgnoredUpdateCollection(NativeLayouts.Int64Block005*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToIgnoredUpdateCollection(ConvertToEkaIIgnoredUpdateCollection(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Pairs ConvertToEkaIProductControl with CastToPatchProductControl. The cast helper's name
    /// does not match the interface name, so searching for the interface name alone will not find
    /// this step.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IProductControl CreateProductControl(NativeLayouts.Int64Block012*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToPatchProductControl(ConvertToEkaIProductControl(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the Int64Block009 with ConvertToEkaIOutdatedProductCollection, then passes it with
    /// the locator to CastToOutdatedProductCollection.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IOutdatedProductCollection CreateOutdatedProductCollection(NativeLayouts.Int64Block009*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToOutdatedProductCollection(ConvertToEkaIOutdatedProductCollection(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the NativeHandle084 with ConvertToEkaISilentModeGuard, then passes it with the
    /// locator to CastToSilentModeGuard to get the managed guard.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ISilentModeGuard CreateSilentModeGuard(NativeLayouts.NativeHandle084*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToSilentModeGuard(ConvertToEkaISilentModeGuard(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Returns the native session callback pointer from
    /// ConvertToNativeIApplicationControlSessionCallback. Unlike most neighbours, it takes a named
    /// layout type rather than a numbered handle.
    /// </summary>
    internal static unsafe product_platform.hips_facade.IApplicationControlSessionCallback*  ToApplicationControlSessionCallback(NativeLayouts.NativeApplicationControlSessionCallback* from)
                    {

                            return ConvertToNativeIApplicationControlSessionCallback(from);
                    }
    /// <summary>
    /// Wraps a NativeApplicationControlSession with ConvertToEkaIApplicationControlSession, then
    /// calls CastToApplicationControlSession with the locator.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession CreateApplicationControlSession(NativeLayouts.NativeApplicationControlSession*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToApplicationControlSession(ConvertToEkaIApplicationControlSession(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the NativeHandle056 with ConvertToEkaIIncompatibleSoftwareControllerHandler, then
    /// passes it with the locator to CastToIncompatibleSoftwareControllerHandler.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareControllerHandler CreateIncompatibleSoftwareControllerHandler(NativeLayouts.NativeHandle056*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToIncompatibleSoftwareControllerHandler(ConvertToEkaIIncompatibleSoftwareControllerHandler(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the NativeHandle058 with
    /// ConvertToEkaIInteractiveIncompatibleSoftwareScannerScenario, then passes it with the locator
    /// to the matching CastTo method.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IInteractiveIncompatibleSoftwareScannerScenario CreateInteractiveIncompatibleSoftwareScannerScenario(NativeLayouts.NativeHandle058*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToInteractiveIncompatibleSoftwareScannerScenario(ConvertToEkaIInteractiveIncompatibleSoftwareScannerScenario(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Returns the native operation result pointer that ConvertToNativeIWeakSettingsOperationResult
    /// produces for a NativeBlock26.
    /// </summary>
    internal static unsafe bl.weak_settings.IWeakSettingsOperationResult*  ToWeakSettingsOperationResult(NativeLayouts.NativeBlock26* from)
                    {

                            return ConvertToNativeIWeakSettingsOperationResult(from);
                    }
    /// <summary>
    /// Converts the NativeBlock27 with ConvertToEkaIWeakSettingsPerUserFacade, then passes it with
    /// the locator to CastToWeakSettingsPerUserFacade.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsPerUserFacade CreateWeakSettingsPerUserFacade(NativeLayouts.NativeBlock27*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToWeakSettingsPerUserFacade(ConvertToEkaIWeakSettingsPerUserFacade(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the NativeRecord117 with ConvertToEkaIWiFiProtectionStateEventsSubscription, then
    /// passes it with the locator to the matching cast. ToWiFiProtectionStateEvents below handles
    /// the native events interface.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEventsSubscription CreateWiFiProtectionStateEventsSubscription(NativeLayouts.NativeRecord117*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToWiFiProtectionStateEventsSubscription(ConvertToEkaIWiFiProtectionStateEventsSubscription(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// The method name drops the Ksde prefix that both helpers use. It converts the NativeRecord112
    /// with ConvertToEkaIKsdeLicenseEventsSubscription and casts with
    /// CastToKsdeLicenseEventsSubscription.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEventsSubscription CreateLicenseEventsSubscription(NativeLayouts.NativeRecord112*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToKsdeLicenseEventsSubscription(ConvertToEkaIKsdeLicenseEventsSubscription(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// The method name also drops the Ksde prefix here. It converts the NativeRecord114 with
    /// ConvertToEkaIKsdeVpnConnectionEventsSubscription and casts the result with the locator.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEventsSubscription CreateVpnConnectionEventsSubscription(NativeLayouts.NativeRecord114*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToKsdeVpnConnectionEventsSubscription(ConvertToEkaIKsdeVpnConnectionEventsSubscription(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the NativeRecord118 with ConvertToEkaIWiFiProtectionStateProvider, then passes it
    /// with the locator to CastToWiFiProtectionStateProvider.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateProvider CreateWiFiProtectionStateProvider(NativeLayouts.NativeRecord118*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToWiFiProtectionStateProvider(ConvertToEkaIWiFiProtectionStateProvider(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the NativeRecord108 with ConvertToEkaIKsdeFacadeAdapter, then passes it with the
    /// locator to CastToKsdeFacadeAdapter. As with the other Ksde wrappers, the method name omits
    /// the prefix.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter CreateFacadeAdapter(NativeLayouts.NativeRecord108*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToKsdeFacadeAdapter(ConvertToEkaIKsdeFacadeAdapter(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// First of the unwanted products wrappers. Like the patch management group, these take
    /// Int64Block pointers (018, 017, 014, 013, 021).
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductControl CreateUnwantedProductControl(NativeLayouts.Int64Block018*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToUnwantedProductControl(ConvertToEkaIUnwantedProductControl(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the Int64Block017 with ConvertToEkaIUnwantedProductCollection, then passes it with
    /// the locator to CastToUnwantedProductCollection.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductCollection CreateUnwantedProductCollection(NativeLayouts.Int64Block017*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToUnwantedProductCollection(ConvertToEkaIUnwantedProductCollection(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the Int64Block014 with ConvertToEkaIIgnoredProductControl, then passes it with the
    /// locator to CastToIgnoredProductControl.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductControl CreateIgnoredProductControl(NativeLayouts.Int64Block014*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToIgnoredProductControl(ConvertToEkaIIgnoredProductControl(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the Int64Block013 with ConvertToEkaIIgnoredProductCollection, then passes it with
    /// the locator to CastToIgnoredProductCollection.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductCollection CreateIgnoredProductCollection(NativeLayouts.Int64Block013*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToIgnoredProductCollection(ConvertToEkaIIgnoredProductCollection(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the Int64Block021 with ConvertToEkaIUserActionsCollector, then passes it with the
    /// locator to CastToUserActionsCollector.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUserActionsCollector CreateUserActionsCollector(NativeLayouts.Int64Block021*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToUserActionsCollector(ConvertToEkaIUserActionsCollector(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts a NativeRegistryProblemRepository with ConvertToEkaIRegistryProblemRepository, then
    /// passes it with the locator to CastToRegistryProblemRepository.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.IRegistryProblemRepository CreateRegistryProblemRepository(NativeLayouts.NativeRegistryProblemRepository*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToRegistryProblemRepository(ConvertToEkaIRegistryProblemRepository(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts a NativeJunkFileRepository with ConvertToEkaIJunkFileRepository, then passes it
    /// with the locator to CastToJunkFileRepository.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles.IJunkFileRepository CreateJunkFileRepository(NativeLayouts.NativeJunkFileRepository*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToJunkFileRepository(ConvertToEkaIJunkFileRepository(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the NativeRecord133 with ConvertToEkaIProblemRepositoryProvider, then passes it
    /// with the locator to CastToProblemRepositoryProvider.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IProblemRepositoryProvider CreateProblemRepositoryProvider(NativeLayouts.NativeRecord133*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToProblemRepositoryProvider(ConvertToEkaIProblemRepositoryProvider(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the NativeHandle050 with ConvertToEkaIExecutionCallback, then passes it with the
    /// locator to CastToExecutionCallback to get the managed callback.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IExecutionCallback CreateExecutionCallback(NativeLayouts.NativeHandle050*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToExecutionCallback(ConvertToEkaIExecutionCallback(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Maps a native optional long to a Nullable&lt;Int64&gt;. An empty optional becomes null. A
    /// filled one becomes a nullable holding the stored value, so a stored 42 comes back as 42 with
    /// HasValue true.
    /// </summary>
    internal static unsafe System.Nullable<System.Int64> ReadOptionalInt64(NativeLayouts.NativeOptionalLong*  from)
                    {
                        // The emptiness check runs first, so the value accessor below is reached
                        // only when the optional does not report empty.
                        if (!Convert_from_is_Empty_to_opt_long(from))
                            {
                                // Convert_from_Get_Value_Safe_to_long returns a pointer to the
                                // stored long. The method dereferences it, casts it to Int64 and
                                // wraps it as a nullable; a negative value such as -1 passes
                                // through unchanged.
                                System.Nullable<System.Int64>  r = (System.Nullable<System.Int64>)((System.Int64)(*Convert_from_Get_Value_Safe_to_long(from)));
                                return r;

                            }
                            // The default of Nullable<Int64> has HasValue false, so an empty
                            // native optional maps to null, not to 0.
                            System.Nullable<System.Int64>  l = default;
                            return l;
                    }
    /// <summary>
    /// Converts the NativeHandle079 with ConvertToEkaIRequestTierHandler, then passes it with the
    /// locator to CastToRequestTierHandler.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierHandler CreateRequestTierHandler(NativeLayouts.NativeHandle079*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToRequestTierHandler(ConvertToEkaIRequestTierHandler(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Returns the native state change callback pointer from
    /// ConvertToNativeIRequestTierStateChangedCallback for a NativeHandle080.
    /// </summary>
    internal static unsafe bl.IRequestTierStateChangedCallback*  ToRequestTierStateChangedCallback(NativeLayouts.NativeHandle080* from)
                    {

                            return ConvertToNativeIRequestTierStateChangedCallback(from);
                    }
    /// <summary>
    /// Converts a NativeIpmNewsProvider with ConvertToEkaIIpmNewsProvider, then passes it with the
    /// locator to CastToIpmNewsProvider.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider CreateIpmNewsProvider(NativeLayouts.NativeIpmNewsProvider*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToIpmNewsProvider(ConvertToEkaIIpmNewsProvider(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Returns the native filtered task events pointer that ConvertToNativeIFilteredTaskEvents
    /// produces for a NativeHandle053.
    /// </summary>
    internal static unsafe bl.IFilteredTaskEvents*  ToFilteredTaskEvents(NativeLayouts.NativeHandle053* from)
                    {

                            return ConvertToNativeIFilteredTaskEvents(from);
                    }
    /// <summary>
    /// Returns the native favicon download listener pointer from
    /// ConvertToNativeIFaviconDownloadListener for a NativeHandle052.
    /// </summary>
    internal static unsafe bl.IFaviconDownloadListener*  ToFaviconDownloadListener(NativeLayouts.NativeHandle052* from)
                    {

                            return ConvertToNativeIFaviconDownloadListener(from);
                    }
    /// <summary>
    /// Converts the NativeHandle076 with ConvertToEkaIPurchaseAction, then passes it with the
    /// locator to CastToPurchaseAction.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction CreatePurchaseAction(NativeLayouts.NativeHandle076*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToPurchaseAction(ConvertToEkaIPurchaseAction(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// First of the task manager wrappers. It converts the NativeHandle015 with
    /// ConvertToEkaITaskProfile, then calls CastToTaskProfile with the locator.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile CreateTaskProfile(NativeLayouts.NativeHandle015*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToTaskProfile(ConvertToEkaITaskProfile(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Returns the native completion callback pointer from
    /// ConvertToNativeIStateChangeRequestCompletionCallback for a NativeHandle010.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.IStateChangeRequestCompletionCallback*  ToStateChangeRequestCompletionCallback(NativeLayouts.NativeHandle010* from)
                    {

                            return ConvertToNativeIStateChangeRequestCompletionCallback(from);
                    }
    /// <summary>
    /// Returns the native settings modifier pointer for a NativeHandle017. The managed side of this
    /// interface is kept in a GCHandle slot by the TaskSettingsModifier handle methods further
    /// down.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.ITaskSettingsModifier*  ToTaskSettingsModifier(NativeLayouts.NativeHandle017* from)
                    {

                            return ConvertToNativeITaskSettingsModifier(from);
                    }
    /// <summary>
    /// Converts the NativeHandle016 with ConvertToEkaITaskSession, then passes it with the locator
    /// to CastToTaskSession.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession CreateTaskSession(NativeLayouts.NativeHandle016*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToTaskSession(ConvertToEkaITaskSession(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Returns the native configuration modifier pointer from
    /// ConvertToNativeITaskConfigurationModifier for a NativeHandle013.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.ITaskConfigurationModifier*  ToTaskConfigurationModifier(NativeLayouts.NativeHandle013* from)
                    {

                            return ConvertToNativeITaskConfigurationModifier(from);
                    }
    /// <summary>
    /// Returns the native pointer for the ad hoc configuration modifier variant (NativeHandle014).
    /// The managed counterpart has its own Allocate/Store/Resolve/Free group below.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.ITaskConfigurationModifier_PragueAdHoc*  ToTaskConfigurationModifierPragueAdHoc(NativeLayouts.NativeHandle014* from)
                    {

                            return ConvertToNativeITaskConfigurationModifierPragueAdHoc(from);
                    }
    /// <summary>
    /// Returns the native task state events pointer for a NativeHandle018. ResolveTaskStateEvents
    /// below reads the managed listener from a separate record type.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.ITaskStateEvents*  ToTaskStateEvents(NativeLayouts.NativeHandle018* from)
                    {

                            return ConvertToNativeITaskStateEvents(from);
                    }
    /// <summary>
    /// Converts the NativeHandle020 with ConvertToEkaITaskType, then passes it with the locator to
    /// CastToTaskType.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskType CreateTaskType(NativeLayouts.NativeHandle020*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToTaskType(ConvertToEkaITaskType(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Returns the native configuration events pointer for a NativeHandle011. This is the native
    /// side of what ResolveTaskConfigurationEvents reads back as a managed listener.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.ITaskConfigurationEvents*  ToTaskConfigurationEvents(NativeLayouts.NativeHandle011* from)
                    {

                            return ConvertToNativeITaskConfigurationEvents(from);
                    }
    /// <summary>
    /// Returns the native operation result callback pointer that
    /// ConvertToNativeIOperationResultCallback produces for a NativeBlock40. The return type lives
    /// in NativeLayouts, not in a native namespace.
    /// </summary>
    internal static unsafe NativeLayouts.IOperationResultCallback*  ToOperationResultCallback(NativeLayouts.NativeBlock40* from)
                    {

                            return ConvertToNativeIOperationResultCallback(from);
                    }
    /// <summary>
    /// Converts the NativeHandle099 with ConvertToEkaIABTestControl, then passes it with the
    /// locator to CastToAbTestControl.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl CreateAbTestControl(NativeLayouts.NativeHandle099*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToAbTestControl(ConvertToEkaIABTestControl(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Returns the native callback pointer from ConvertToNativeIRequestIpmAbTestsCallback for a
    /// NativeHandle102.
    /// </summary>
    internal static unsafe bl.ab_test.IRequestIpmAbTestsCallback*  ToRequestIpmAbTestsCallback(NativeLayouts.NativeHandle102* from)
                    {

                            return ConvertToNativeIRequestIpmAbTestsCallback(from);
                    }
    /// <summary>
    /// First of four feature usage wrappers, each taking a named native layout. It converts with
    /// ConvertToEkaIFeatureUsageControl and casts with the locator.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControl CreateFeatureUsageControl(NativeLayouts.NativeFeatureUsageControl*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToFeatureUsageControl(ConvertToEkaIFeatureUsageControl(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts a NativeUiStatisticsControl with ConvertToEkaIUiStatisticsControl, then passes it
    /// with the locator to CastToUiStatisticsControl.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiStatisticsControl CreateUiStatisticsControl(NativeLayouts.NativeUiStatisticsControl*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToUiStatisticsControl(ConvertToEkaIUiStatisticsControl(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts a NativeStructuredFeatureUsageControl with its ConvertToEka helper, then passes it
    /// with the locator to CastToStructuredFeatureUsageControl.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IStructuredFeatureUsageControl CreateStructuredFeatureUsageControl(NativeLayouts.NativeStructuredFeatureUsageControl*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToStructuredFeatureUsageControl(ConvertToEkaIStructuredFeatureUsageControl(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts a NativeUiTechnicalStatisticsControl with its ConvertToEka helper, then passes it
    /// with the locator to CastToUiTechnicalStatisticsControl.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiTechnicalStatisticsControl CreateUiTechnicalStatisticsControl(NativeLayouts.NativeUiTechnicalStatisticsControl*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToUiTechnicalStatisticsControl(ConvertToEkaIUiTechnicalStatisticsControl(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts the NativeHandle040 with ConvertToEkaIActiveLicenseRemover, then passes it with the
    /// locator to CastToActiveLicenseRemover.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IActiveLicenseRemover CreateActiveLicenseRemover(NativeLayouts.NativeHandle040*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToActiveLicenseRemover(ConvertToEkaIActiveLicenseRemover(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Converts a NativeSkinStorageApplier with ConvertToEkaISkinStorageApplier, then passes it
    /// with the locator to CastToSkinStorageApplier.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ui.ISkinStorageApplier CreateSkinStorageApplier(NativeLayouts.NativeSkinStorageApplier*  value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
                                    {
                                        return CastToSkinStorageApplier(ConvertToEkaISkinStorageApplier(value), serviceLocatorForCreateLocalObjects);
                                    }
    /// <summary>
    /// Returns the native events pointer that ConvertToNativeIWiFiProtectionStateEvents produces
    /// for a NativeRecord116.
    /// </summary>
    internal static unsafe ksde.interproduct_facade.IWiFiProtectionStateEvents*  ToWiFiProtectionStateEvents(NativeLayouts.NativeRecord116* from)
                    {

                            return ConvertToNativeIWiFiProtectionStateEvents(from);
                    }
    /// <summary>
    /// Returns the native VPN connection events pointer from
    /// ConvertToNativeIKsdeVpnConnectionEvents for a NativeRecord113.
    /// </summary>
    internal static unsafe ksde.IKsdeVpnConnectionEvents*  ToVpnConnectionEvents(NativeLayouts.NativeRecord113* from)
                    {

                            return ConvertToNativeIKsdeVpnConnectionEvents(from);
                    }
    /// <summary>
    /// Returns the native license events pointer from ConvertToNativeIKsdeLicenseEvents for a
    /// NativeRecord111.
    /// </summary>
    internal static unsafe ksde.IKsdeLicenseEvents*  ToLicenseEvents(NativeLayouts.NativeRecord111* from)
                    {

                            return ConvertToNativeIKsdeLicenseEvents(from);
                    }
    /// <summary>
    /// Returns the native service settings events pointer for a NativeHandle004.
    /// ResolveServiceSettingsEvents below covers the managed listener for the same interface name.
    /// </summary>
    internal static unsafe app_core.facade.IServiceSettingsEvents*  ToServiceSettingsEvents(NativeLayouts.NativeHandle004* from)
                    {

                            return ConvertToNativeIServiceSettingsEvents(from);
                    }
    /// <summary>
    /// Reads the first eight bytes of the NativeMenuState as an Int64 and treats them as a GCHandle
    /// to the managed listener. The slot must hold a live handle: a zero value makes the GCHandle
    /// conversion throw InvalidOperationException, and a target of another type makes the cast
    /// throw InvalidCastException. A handle whose target is null yields null.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEvents ResolveServiceSettingsEvents(NorveVia.UI.Clr.NativeMenuState* l)
        {
            // Only the first 64 bits of the record are read. The cast to IntPtr expects the stored
            // value to fit a native pointer.
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            // The explicit conversion is GCHandle.FromIntPtr. It does not validate beyond
            // rejecting zero, so a value that was never a handle is not caught here.
            GCHandle handle = (GCHandle)handleValue;
            // Reading Target does not release the handle, so the listener stays reachable until
            // the matching Free call.
            return (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEvents)handle.Target;
        }

        /// <summary>
        /// Releases the handle stored in the NativeMenuState so the listener can be collected, then
        /// zeroes the slot. Any later Resolve or Free on that record reads zero and throws
        /// InvalidOperationException, so this must be the last call on the slot.
        /// </summary>
        internal static unsafe void FreeServiceSettingsEventsHandle(NorveVia.UI.Clr.NativeMenuState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            // Free runs before the slot is zeroed. If Free throws, the slot keeps its old value.
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

    /// <summary>
    /// Reinterprets the native pointer held by an EkaStruct as a ProgressInfo pointer. Only the
    /// wrapper reference is checked: a null EkaStruct throws ArgumentException, while NativeValue
    /// is cast without any check of its layout. The caller must pass a wrapper that actually holds
    /// a ProgressInfo.
    /// </summary>
    internal static unsafe product.update.ProgressInfo *  GetProgressInfoPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (product.update.ProgressInfo *)value.NativeValue;
                                                                            }
                                                                            // Callers that filter by exception type see
                                                                            // ArgumentException here, not ArgumentNullException.
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Uses the same slot layout as ResolveServiceSettingsEvents, reading the handle from a
    /// NativeStyleState and casting the target to IUiStatUpdatableConfigEvents.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfigEvents ResolveUiStatUpdatableConfigEvents(NorveVia.UI.Clr.NativeStyleState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfigEvents)handle.Target;
        }

        /// <summary>
        /// Frees the handle in the NativeStyleState and writes zero back, so a second call throws
        /// instead of freeing twice.
        /// </summary>
        internal static unsafe void FreeUiStatUpdatableConfigEventsHandle(NorveVia.UI.Clr.NativeStyleState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

    /// <summary>
    /// Casts an EkaStruct's NativeValue to a UiStatisticsInfo pointer. Only a null wrapper is
    /// rejected, with ArgumentException.
    /// </summary>
    internal static unsafe bl.UiStatisticsInfo *  GetUiStatisticsInfoPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (bl.UiStatisticsInfo *)value.NativeValue;
                                                                            }
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Reads the GCHandle from the first 64 bits of a ClrRecord07 and returns its target as
    /// IWhoCallsPromoChangedEvents, or null if the target is empty.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IWhoCallsPromoChangedEvents ResolveWhoCallsPromoChangedEvents(NorveVia.UI.Clr.ClrRecord07* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IWhoCallsPromoChangedEvents)handle.Target;
        }

        /// <summary>
        /// Releases the ClrRecord07's handle and zeroes the slot. Resolve must not be called on the
        /// record afterwards.
        /// </summary>
        internal static unsafe void FreeWhoCallsPromoChangedEventsHandle(NorveVia.UI.Clr.ClrRecord07* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

    /// <summary>
    /// Follows the same pattern on a ClrRecord03, casting the handle target to
    /// IZalsalioPromoChangedEvents. A zero slot throws InvalidOperationException.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromoChangedEvents ResolveZalsalioPromoChangedEvents(NorveVia.UI.Clr.ClrRecord03* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromoChangedEvents)handle.Target;
        }

        /// <summary>
        /// Frees the ClrRecord03 handle and clears its first 64 bits to zero.
        /// </summary>
        internal static unsafe void FreeZalsalioPromoChangedEventsHandle(NorveVia.UI.Clr.ClrRecord03* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

    /// <summary>
    /// Reads the handle from a NativeStatusState and returns the target as
    /// IDebuggingMechanismsFacadeEvents.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IDebuggingMechanismsFacadeEvents ResolveDebuggingMechanismsFacadeEvents(NorveVia.UI.Clr.NativeStatusState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.Bl.IDebuggingMechanismsFacadeEvents)handle.Target;
        }

        /// <summary>
        /// Frees the NativeStatusState handle, then zeroes the slot so a stale handle value cannot
        /// be resolved later.
        /// </summary>
        internal static unsafe void FreeDebuggingMechanismsFacadeEventsHandle(NorveVia.UI.Clr.NativeStatusState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

    /// <summary>
    /// Reads the handle from a NativeListState and returns its target as IABTestEvents. A target of
    /// another type throws InvalidCastException.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestEvents ResolveAbTestEvents(NorveVia.UI.Clr.NativeListState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestEvents)handle.Target;
        }

        /// <summary>
        /// Releases the NativeListState handle and writes zero into the slot.
        /// </summary>
        internal static unsafe void FreeAbTestEventsHandle(NorveVia.UI.Clr.NativeListState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

    /// <summary>
    /// Casts an EkaStruct's NativeValue to a MigrationScenarioContext pointer. A null wrapper
    /// throws ArgumentException; a non-null one is passed through unchecked.
    /// </summary>
    internal static unsafe bl.hybrid_licensing.MigrationScenarioContext *  GetMigrationScenarioContextPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (bl.hybrid_licensing.MigrationScenarioContext *)value.NativeValue;
                                                                            }
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Starts the one full Allocate/Store/Resolve/Free group for NativeScanHandle slots. This
    /// method reads the listener back. SecuritySafeCritical lets transparent code call it under the
    /// code access security transparency model.
    /// </summary>
    [SecuritySafeCritical]
        internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IHybridActivationScenarioStarter ResolveHybridActivationScenarioStarter(NativeScanHandle* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IHybridActivationScenarioStarter)handle.Target;
        }

        /// <summary>
        /// Replaces the target of the handle already in the slot with listener, without changing
        /// the handle value, and returns the same pointer so calls can chain, as in
        /// Store(Allocate(p), x). Allocate must run first, because a zero slot makes the conversion
        /// throw. Storing null clears the reference, and a second Store overwrites the first
        /// listener.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe NativeScanHandle* StoreHybridActivationScenarioStarter(NativeScanHandle* l, NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IHybridActivationScenarioStarter listener)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            // A Normal handle keeps its target alive for the garbage collector, so the listener
            // now stays reachable until Free.
            handle.Target = listener;
            return l;
        }

        /// <summary>
        /// Frees the NativeScanHandle's GCHandle and zeroes the slot. Call it exactly once per
        /// Allocate, after the last Resolve.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeHybridActivationScenarioStarterHandle(NativeScanHandle* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

        /// <summary>
        /// Creates a Normal GCHandle with no target and writes its value into the first 64 bits of
        /// the slot, overwriting what was there. Call it once per slot before Store. A second
        /// Allocate without Free replaces the slot value, and the earlier handle can then no longer
        /// be reached through this slot.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe NativeScanHandle* AllocateHybridActivationScenarioStarterHandle(NativeScanHandle* l)
        {
            // GCHandle.Alloc with one argument makes a Normal handle, so Store can set its Target
            // later. A Pinned handle would not be needed for a reference that native code only
            // holds as an opaque value.
            IntPtr handleValue = (IntPtr)(GCHandle.Alloc(null));
            *((System.Int64*)(l)) = unchecked((System.Int64)(handleValue));
            // Returns the same pointer it received so the call can be nested directly inside
            // Store.
            return l;
        }

    /// <summary>
    /// Reads the GCHandle in a ClrRecord45 and returns its target as IFeatureFlagsEvents.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IFeatureFlagsEvents ResolveFeatureFlagsEvents(NorveVia.UI.Clr.ClrRecord45* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IFeatureFlagsEvents)handle.Target;
        }

        /// <summary>
        /// Frees the ClrRecord45 handle, then zeroes the slot so a second Free throws rather than
        /// releasing twice.
        /// </summary>
        internal static unsafe void FreeFeatureFlagsEventsHandle(NorveVia.UI.Clr.ClrRecord45* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

    /// <summary>
    /// Casts an EkaStruct's NativeValue to a TaskPolicy pointer. A null wrapper throws
    /// ArgumentException with the fixed message.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.TaskPolicy *  GetTaskPolicyPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (app_core.task_manager.v2.TaskPolicy *)value.NativeValue;
                                                                            }
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Reads the handle from a NativeTooltipState and returns the target as the managed
    /// ITaskConfigurationEvents listener.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationEvents ResolveTaskConfigurationEvents(NorveVia.UI.Clr.NativeTooltipState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationEvents)handle.Target;
        }

        /// <summary>
        /// Releases the NativeTooltipState handle and writes zero into its first 64 bits.
        /// </summary>
        internal static unsafe void FreeTaskConfigurationEventsHandle(NorveVia.UI.Clr.NativeTooltipState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

    /// <summary>
    /// Casts an EkaStruct's NativeValue to a PragueStructureWrapper pointer. Only a null wrapper is
    /// rejected.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.PragueStructureWrapper *  GetPragueStructureWrapperPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (app_core.task_manager.v2.PragueStructureWrapper *)value.NativeValue;
                                                                            }
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Casts an EkaStruct's NativeValue to a TaskPoliciedConfiguration pointer, throwing
    /// ArgumentException for a null wrapper.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.TaskPoliciedConfiguration *  GetTaskPoliciedConfigurationPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (app_core.task_manager.v2.TaskPoliciedConfiguration *)value.NativeValue;
                                                                            }
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Casts an EkaStruct's NativeValue to a TaskProfileDescriptor pointer. The layout is not
    /// checked, so the wrapper must hold that struct.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.TaskProfileDescriptor *  GetTaskProfileDescriptorPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (app_core.task_manager.v2.TaskProfileDescriptor *)value.NativeValue;
                                                                            }
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Reads the handle from a NativeToolbarState and returns the target as ITaskStateEvents.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskStateEvents ResolveTaskStateEvents(NorveVia.UI.Clr.NativeToolbarState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskStateEvents)handle.Target;
        }

        /// <summary>
        /// Frees the NativeToolbarState handle and clears the slot to zero.
        /// </summary>
        internal static unsafe void FreeTaskStateEventsHandle(NorveVia.UI.Clr.NativeToolbarState* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

    /// <summary>
    /// Casts an EkaStruct's NativeValue to a RequestInformation pointer, with the same null-wrapper
    /// check as the other Get*Pointer methods.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.RequestInformation *  GetRequestInformationPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (app_core.task_manager.v2.RequestInformation *)value.NativeValue;
                                                                            }
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Casts an EkaStruct's NativeValue to a TaskTimestamps pointer. A null wrapper throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.TaskTimestamps *  GetTaskTimestampsPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (app_core.task_manager.v2.TaskTimestamps *)value.NativeValue;
                                                                            }
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Casts an EkaStruct's NativeValue to a TaskState pointer. A null wrapper throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.TaskState *  GetTaskStatePointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (app_core.task_manager.v2.TaskState *)value.NativeValue;
                                                                            }
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Casts an EkaStruct's NativeValue to a TaskSessionDescriptor pointer. A null wrapper throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.TaskSessionDescriptor *  GetTaskSessionDescriptorPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)                                                                                                                  {
                                                                            if (value != null) {
                                                                                return (app_core.task_manager.v2.TaskSessionDescriptor *)value.NativeValue;
                                                                            }
                                                                            throw new ArgumentException("failed: value != nullptr");
                                                                        }
    /// <summary>
    /// Resolve step of the TaskSettingsModifierHandle group, which has the same Allocate, Store,
    /// Resolve, Free order as the NativeScanHandle group. It returns null until Store has set a
    /// listener.
    /// </summary>
    [SecuritySafeCritical]
        internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSettingsModifier ResolveTaskSettingsModifier(TaskSettingsModifierHandle* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSettingsModifier)handle.Target;
        }

        /// <summary>
        /// Sets listener as the target of the handle already stored in the
        /// TaskSettingsModifierHandle and returns the same pointer. The slot must have been filled
        /// by AllocateTaskSettingsModifierHandle, or the conversion throws.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal static unsafe TaskSettingsModifierHandle* StoreTaskSettingsModifier(TaskSettingsModifierHandle* l, NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSettingsModifier listener)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Target = listener;
            return l;
        }

        /// <summary>
        /// Frees the TaskSettingsModifierHandle's GCHandle and zeroes the slot. After this, Resolve
        /// and Store on the same slot both throw.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal static unsafe void FreeTaskSettingsModifierHandle(TaskSettingsModifierHandle* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

        /// <summary>
        /// Allocates an empty Normal GCHandle and records it in the TaskSettingsModifierHandle. It
        /// returns the slot pointer so Store can be applied to the result.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe TaskSettingsModifierHandle* AllocateTaskSettingsModifierHandle(TaskSettingsModifierHandle* l)
        {
            IntPtr handleValue = (IntPtr)(GCHandle.Alloc(null));
            *((System.Int64*)(l)) = unchecked((System.Int64)(handleValue));
            return l;
        }

    /// <summary>
    /// Resolve step for TaskConfigurationModifierPragueAdHocHandle slots. The target is cast to the
    /// managed ad hoc modifier interface, and an empty target returns null.
    /// </summary>
    [SecuritySafeCritical]
        internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifierPragueAdHoc ResolveTaskConfigurationModifierPragueAdHoc(TaskConfigurationModifierPragueAdHocHandle* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            return (NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifierPragueAdHoc)handle.Target;
        }

        /// <summary>
        /// Stores listener as the target of the existing handle in the slot and returns the slot
        /// pointer. It requires a prior AllocateTaskConfigurationModifierPragueAdHocHandle on the
        /// same slot.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal static unsafe TaskConfigurationModifierPragueAdHocHandle* StoreTaskConfigurationModifierPragueAdHoc(TaskConfigurationModifierPragueAdHocHandle* l, NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifierPragueAdHoc listener)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Target = listener;
            return l;
        }

        /// <summary>
        /// Releases the ad hoc modifier handle and writes zero into the slot. This ends the
        /// Allocate/Store/Resolve/Free sequence for that slot.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal static unsafe void FreeTaskConfigurationModifierPragueAdHocHandle(TaskConfigurationModifierPragueAdHocHandle* l)
        {
            IntPtr handleValue = (IntPtr)(*(System.Int64*)(l));
            GCHandle handle = (GCHandle)handleValue;
            handle.Free();
            *((System.Int64*)(l)) = unchecked((System.Int64)(0));
        }

        /// <summary>
        /// Creates the empty GCHandle for an ad hoc modifier slot and writes its 64-bit value
        /// there, overwriting any earlier value. It returns the same pointer for chaining into
        /// Store.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe TaskConfigurationModifierPragueAdHocHandle* AllocateTaskConfigurationModifierPragueAdHocHandle(TaskConfigurationModifierPragueAdHocHandle* l)
        {
            IntPtr handleValue = (IntPtr)(GCHandle.Alloc(null));
            *((System.Int64*)(l)) = unchecked((System.Int64)(handleValue));
            return l;
        }
}
