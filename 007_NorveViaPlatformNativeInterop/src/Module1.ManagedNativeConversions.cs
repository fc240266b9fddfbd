/*
 * Converts interface pointers between the native component layer and managed code, in both
 * directions, as static members of Module1. Native-to-managed methods take a typed native pointer
 * plus a service locator pointer and return a managed interface object. Managed-to-native methods
 * take an eka wrapper pointer and return the matching native interface pointer. Native-to-managed
 * conversion comes in two shapes: a two-call chain through a pair of helpers, or a null-checked
 * lookup through qry keyed by a per-interface unsigned constant. The file also holds a nullable
 * int reader, a variant copy and three destroy routines that free memory only when a flag bit asks
 * for it.
 */
using eka.types;
using eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl.AbTest;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization;
using product_platform.notification_center.helpers;
using NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.FileEncryption;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;

internal partial class Module1
{
    /// <summary>
    /// Works in two steps: xpi turns the eka.bcf pointer into the value sez accepts, then sez
    /// builds the managed IStorage with the given locator. The locator pointer is passed on
    /// unchanged and is not kept here. Every other ToManaged method in this part of the file that
    /// takes an eka wrapper uses the same two-call shape with its own helper pair.
    /// </summary>
    internal unsafe static IStorage ToManagedStorage(eka.bcf* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sez(xpi(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// Managed-to-native direction: one helper call maps the wrapper pointer straight to the native
    /// callback interface, with no locator. The pointer returned is exactly what xpg returns, so
    /// any null or lifetime behaviour belongs to that helper.
    /// </summary>
    internal unsafe static bl.ISecureInputCallback* ToNativeSecureInputCallback(eka.bcb* from)
    {
        return xpg(from);
    }
    /// <summary>
    /// Each helper pair belongs to one wrapper type. The inner call's result must be a type the
    /// outer builder accepts, and the compiler checks this, so helpers cannot be swapped between
    /// methods unnoticed.
    /// </summary>
    internal unsafe static IAccessControl ToManagedAccessControl(eka.bbz* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sfi(xpd(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static app_ctrl.avstream_monitor.IAccessNotifyEvents* ToNativeAccessNotifyEvents(eka.bby* from)
    {
        return xpb(from);
    }
    internal unsafe static app_ctrl.facade.product.ui.IApplicationSecurityRatingCallback* ToNativeApplicationSecurityRatingCallback(eka.bbt* from)
    {
        return xov(from);
    }
    internal unsafe static app_ctrl.facade.product.ui.IModuleKsnInfoCallback* ToNativeModuleKsnInfoCallback(eka.bbr* from)
    {
        return xor(from);
    }
    /// <summary>
    /// The wrapper type in the signature (eka.bbq) fixes which helper pair applies, so code holding
    /// a different wrapper type cannot reach this method without a compile error.
    /// </summary>
    internal unsafe static IStatisticsSender ToManagedStatisticsSender(eka.bbq* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sft(xoo(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static ksn.cloud_info.ICloudInfoHandler* ToNativeCloudInfoHandler(eka.bbo* from)
    {
        return xom(from);
    }
    internal unsafe static ksn.IKsnStatusEvent* ToNativeKsnStatusEvent(eka.bbm* from)
    {
        return xoi(from);
    }
    internal unsafe static ksn.facade.hips.IFileInfoCallback* ToNativeFileInfoCallback(eka.bbj* from)
    {
        return xod(from);
    }
    /// <summary>
    /// This patch-management block covers blocking processes, ignored updates, product control and
    /// outdated products. It pairs the builders sgf through sgj with the unwrapping helpers xoa,
    /// xnz, xny, xnx and xnw.
    /// </summary>
    internal unsafe static IBlockingProcessCollection ToManagedBlockingProcessCollection(eka.bbh* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sgf(xoa(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IIgnoredUpdateControl ToManagedIgnoredUpdateControl(eka.bbg* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sgg(xnz(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IIgnoredUpdateCollection ToManagedIgnoredUpdateCollection(eka.bbf* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sgh(xny(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IProductControl ToManagedProductControl(eka.bbd* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sgi(xnx(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IOutdatedProductCollection ToManagedOutdatedProductCollection(eka.bbc* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sgj(xnw(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// Only converts. Whatever scoping the guard provides lives in the returned managed object, not
    /// in this method.
    /// </summary>
    internal unsafe static ISilentModeGuard ToManagedSilentModeGuard(eka.bau* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sgp(xnv(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// The session callback is converted toward native code through xnr, while the session itself,
    /// converted next, goes native-to-managed through xnt and sgt. In this file the two directions
    /// share no helper and no state.
    /// </summary>
    internal unsafe static product_platform.hips_facade.IApplicationControlSessionCallback* ToNativeApplicationControlSessionCallback(eka.bas* from)
    {
        return xnr(from);
    }
    internal unsafe static IApplicationControlSession ToManagedApplicationControlSession(eka.bar* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sgt(xnt(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IIncompatibleSoftwareControllerHandler ToManagedIncompatibleSoftwareControllerHandler(eka.ban* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sgv(xnm(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IInteractiveIncompatibleSoftwareScannerScenario ToManagedInteractiveIncompatibleSoftwareScannerScenario(eka.bal* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sgw(xnl(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// Returns exactly what xnf returns. No null test is made here, unlike the qry-based methods
    /// near the end of the file.
    /// </summary>
    internal unsafe static bl.weak_settings.IWeakSettingsOperationResult* ToNativeWeakSettingsOperationResult(eka.bag* from)
    {
        return xnf(from);
    }
    internal unsafe static IWeakSettingsPerUserFacade ToManagedWeakSettingsPerUserFacade(eka.baf* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shb(xne(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// The Wi-Fi and KSDE subscriptions, the VPN subscription, the Wi-Fi state provider and the
    /// facade adapter form a block built by she through shi. The matching event interfaces are
    /// converted toward native code further down by ToNativeWiFiProtectionStateEvents,
    /// ToNativeKsdeVpnConnectionEvents and ToNativeKsdeLicenseEvents.
    /// </summary>
    internal unsafe static IWiFiProtectionStateEventsSubscription ToManagedWiFiProtectionStateEventsSubscription(eka.bab* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return she(xnb(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IKsdeLicenseEventsSubscription ToManagedKsdeLicenseEventsSubscription(eka.baa* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shf(xmz(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IKsdeVpnConnectionEventsSubscription ToManagedKsdeVpnConnectionEventsSubscription(eka.azz* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shg(xmw(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IWiFiProtectionStateProvider ToManagedWiFiProtectionStateProvider(eka.azy* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shh(xmv(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IKsdeFacadeAdapter ToManagedKsdeFacadeAdapter(eka.azx* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shi(xmt(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// The unwanted and ignored product controls and collections (shl through shp) are each
    /// converted from their own wrapper. Within this file, converting a collection does not also
    /// convert its control, or the other way round.
    /// </summary>
    internal unsafe static IUnwantedProductControl ToManagedUnwantedProductControl(eka.azt* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shl(xmr(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IUnwantedProductCollection ToManagedUnwantedProductCollection(eka.azs* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shm(xmq(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IIgnoredProductControl ToManagedIgnoredProductControl(eka.azq* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sho(xmp(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IIgnoredProductCollection ToManagedIgnoredProductCollection(eka.azp* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shp(xmo(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IUserActionsCollector ToManagedUserActionsCollector(eka.azn* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shq(xmn(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// The registry problem repository, junk file repository and problem repository provider use
    /// sht, shu and shv. Each returned object is built only from the wrapper pointer passed to its
    /// own method.
    /// </summary>
    internal unsafe static IRegistryProblemRepository ToManagedRegistryProblemRepository(eka.azi* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sht(xmk(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IJunkFileRepository ToManagedJunkFileRepository(eka.azh* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shu(xmj(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IProblemRepositoryProvider ToManagedProblemRepositoryProvider(eka.azg* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shv(xmi(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// ExecutionCallback goes native-to-managed here through xmg and shy, unlike the callbacks
    /// handled by the ToNative methods. The return type, a managed interface rather than a native
    /// pointer, shows the direction.
    /// </summary>
    internal unsafe static IExecutionCallback ToManagedExecutionCallback(eka.azc* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return shy(xmg(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// Reads an optional int from an eka.nr wrapper. yhn decides whether it is empty, and the value
    /// pointer from yho is dereferenced only when yhn returns false, so an empty wrapper never has
    /// its value read.
    /// </summary>
    internal unsafe static int? ToNullableInt(eka.nr* from)
    {
        if (yhn(from)) {
            return null;
        } else {
            int? result;
            // Copies the int out of native memory. For example, if yho points at 42, the method
            // returns 42, and a later write to that address does not change the returned int?.
            int @value = *yho(from);
            // The implicit int-to-int? conversion sets HasValue to true even for 0. The null
            // branch gives HasValue false, so callers can tell "no value" apart from zero.
            result = @value;
            return result;
        }
    }
    /// <summary>
    /// The request tier handler goes native-to-managed (xmb then sic). The tier state-changed
    /// callback right after it goes the other way through xlz.
    /// </summary>
    internal unsafe static IRequestTierHandler ToManagedRequestTierHandler(eka.ayy* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sic(xmb(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static bl.IRequestTierStateChangedCallback* ToNativeRequestTierStateChangedCallback(eka.ayz* from)
    {
        return xlz(from);
    }
    internal unsafe static IIpmNewsProvider ToManagedIpmNewsProvider(eka.ayv* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sii(xlw(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static bl.IFilteredTaskEvents* ToNativeFilteredTaskEvents(eka.ayr* from)
    {
        return xlu(from);
    }
    internal unsafe static bl.IFaviconDownloadListener* ToNativeFaviconDownloadListener(eka.ayo* from)
    {
        return xlq(from);
    }
    internal unsafe static IPurchaseAction ToManagedPurchaseAction(eka.ayn* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sip(xll(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// Task profile, task session and the V2 task type all use the two-call shape. The older task
    /// type at the end of the file uses a qry lookup instead.
    /// </summary>
    internal unsafe static ITaskProfile ToManagedTaskProfile(eka.ayi* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return siq(xlj(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static app_core.task_manager.v2.IStateChangeRequestCompletionCallback* ToNativeStateChangeRequestCompletionCallback(eka.ayh* from)
    {
        return xli(from);
    }
    internal unsafe static app_core.task_manager.v2.ITaskSettingsModifier* ToNativeTaskSettingsModifier(eka.ayg* from)
    {
        return xlg(from);
    }
    internal unsafe static ITaskSession ToManagedTaskSession(eka.ayb* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return siu(xld(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static app_core.task_manager.v2.ITaskConfigurationModifier* ToNativeTaskConfigurationModifier(eka.aye* from)
    {
        return xlb(from);
    }
    /// <summary>
    /// The PragueAdHoc configuration modifier has its own native interface and helper, xkx,
    /// separate from the plain configuration modifier above. A caller must pick the one whose
    /// native interface it needs.
    /// </summary>
    internal unsafe static app_core.task_manager.v2.ITaskConfigurationModifier_PragueAdHoc* ToNativeTaskConfigurationModifierPragueAdHoc(eka.ayd* from)
    {
        return xkx(from);
    }
    internal unsafe static app_core.task_manager.v2.ITaskStateEvents* ToNativeTaskStateEvents(eka.ayc* from)
    {
        return xku(from);
    }
    /// <summary>
    /// The full qualification keeps this V2 ITaskType apart from the TaskManager ITaskType returned
    /// by ToManagedTaskType. Both namespaces are imported in the using list, so the plain name
    /// would be ambiguous.
    /// </summary>
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskType ToManagedTaskTypeV2(eka.axz* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sje(xkr(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static app_core.task_manager.v2.ITaskConfigurationEvents* ToNativeTaskConfigurationEvents(eka.axx* from)
    {
        return xko(from);
    }
    /// <summary>
    /// Converts to the general eka.IOperationResultCallback through xkl rather than to an interface
    /// from a specific area.
    /// </summary>
    internal unsafe static eka.IOperationResultCallback* ToNativeOperationResultCallback(eka.axt* from)
    {
        return xkl(from);
    }
    /// <summary>
    /// The A/B test control (xkj then sjj) and its IPM request callback (xki) again pair one
    /// managed and one native conversion for the same area.
    /// </summary>
    internal unsafe static IABTestControl ToManagedABTestControl(eka.axs* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sjj(xkj(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static bl.ab_test.IRequestIpmAbTestsCallback* ToNativeRequestIpmAbTestsCallback(eka.axr* from)
    {
        return xki(from);
    }
    /// <summary>
    /// Feature usage, UI statistics, structured feature usage and UI technical statistics controls
    /// use the consecutive builders sjm through sjp, each fed by its own unwrapping helper.
    /// </summary>
    internal unsafe static IFeatureUsageControl ToManagedFeatureUsageControl(eka.axp* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sjm(xkf(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IUiStatisticsControl ToManagedUiStatisticsControl(eka.axo* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sjn(xke(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IStructuredFeatureUsageControl ToManagedStructuredFeatureUsageControl(eka.axn* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sjo(xkd(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IUiTechnicalStatisticsControl ToManagedUiTechnicalStatisticsControl(eka.axm* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sjp(xkc(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static IActiveLicenseRemover ToManagedActiveLicenseRemover(eka.axl* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sjq(xkb(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static ISkinStorageApplier ToManagedSkinStorageApplier(eka.axk* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sjr(xka(value), serviceLocatorForCreateLocalObjects);
    }
    /// <summary>
    /// The authorization controller and input processor are built as managed objects through sju
    /// and sjy. The input handler between them goes toward native code through xju.
    /// </summary>
    internal unsafe static IAuthorizationController ToManagedAuthorizationController(eka.axd* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sju(xjx(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static keyboard_authorization.IInputHandler* ToNativeInputHandler(eka.axb* from)
    {
        return xju(from);
    }
    internal unsafe static IInputProcessor ToManagedInputProcessor(eka.axa* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sjy(xjr(value), serviceLocatorForCreateLocalObjects);
    }
    internal unsafe static ksde.interproduct_facade.IWiFiProtectionStateEvents* ToNativeWiFiProtectionStateEvents(eka.awq* from)
    {
        return xir(from);
    }
    internal unsafe static ksde.IKsdeVpnConnectionEvents* ToNativeKsdeVpnConnectionEvents(eka.awp* from)
    {
        return xin(from);
    }
    internal unsafe static ksde.IKsdeLicenseEvents* ToNativeKsdeLicenseEvents(eka.awo* from)
    {
        return xij(from);
    }
    /// <summary>
    /// This is the last pass-through callback conversion. The file then turns to variant copying,
    /// destroy routines and qry-based lookups.
    /// </summary>
    internal unsafe static app_core.facade.IServiceSettingsEvents* ToNativeServiceSettingsEvents(eka.awm* from)
    {
        return xig(from);
    }
    /// <summary>
    /// Copies one InternalValue into another by casting both pointers to variant_t and calling
    /// aaql. The casts do no conversion, so the memory at each address is handed to aaql as a
    /// variant_t as it stands.
    /// </summary>
    internal unsafe static InternalValue* CopyInternalValue(InternalValue* retval, InternalValue* value)
    {
        aaql((variant_t*)retval, (variant_t*)value);
        // Returns the destination pointer it was given, not a new copy, so a caller can use the
        // copy in the same expression.
        return retval;
    }
    /// <summary>
    /// Destroys a cIP. vdp runs first on every call; then bit 0 of __flags decides whether delete
    /// is also called on the instance.
    /// </summary>
    internal unsafe static void* DestroyIP(cIP* instance, uint __flags)
    {
        vdp(instance);
        // Only the lowest bit is tested. For example, __flags of 1 or 3 reaches delete, while 0 or
        // 2 stops after vdp and leaves the memory alone.
        if ((__flags & 1u) != 0) {
            delete(instance, 56u);
        }
        // The same pointer comes back whether or not the delete branch ran.
        return instance;
    }
    /// <summary>
    /// DestroyResource follows the same order with vdt and passes its own size argument to delete.
    /// The flag rule is the same as in DestroyIP.
    /// </summary>
    internal unsafe static void* DestroyResource(cResource* instance, uint __flags)
    {
        vdt(instance);
        if ((__flags & 1u) != 0) {
            delete(instance, 52u);
        }
        return instance;
    }
    /// <summary>
    /// DestroyApplication repeats the pattern for cApplication with vdu, again freeing only when
    /// bit 0 of __flags is set.
    /// </summary>
    internal unsafe static void* DestroyApplication(cApplication* instance, uint __flags)
    {
        vdu(instance);
        if ((__flags & 1u) != 0) {
            delete(instance, 128u);
        }
        return instance;
    }
    /// <summary>
    /// Null-checked conversion: a null native pointer gives a null managed reference without
    /// calling qry. Otherwise the pointer is viewed as eka.IObject and passed to qry with this
    /// interface's constant and the locator.
    /// </summary>
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageWriter ToManagedKsnApprovalStorageWriter(watchdog.patch_management.IKsnApprovalStorageWriter* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // The explicit reference cast throws InvalidCastException if qry returns an object of
        // another type, and lets a null result through as null.
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageWriter)qry((eka.IObject*)value, 638568869u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageReader ToManagedKsnApprovalStorageReader(watchdog.patch_management.IKsnApprovalStorageReader* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // No two qry-based methods in this file pass the same constant. The reader and the writer
        // above, for example, use different ones even though they share a namespace.
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageReader)qry((eka.IObject*)value, 2106628123u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLockGuard ToManagedProductExitLockGuard(product_platform.IProductExitLockGuard* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // C# allows explicit casts between any pointer types, so the cast to eka.IObject* compiles
        // without any check on the native interface's layout.
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLockGuard)qry((eka.IObject*)value, 1918003644u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLockGuard ToManagedMultiProductNotificationLockGuard(product_platform.IMultiProductNotificationLockGuard* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLockGuard)qry((eka.IObject*)value, 3144974455u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.Product.IRequestController ToManagedRequestController(product.IRequestController* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.Product.IRequestController)qry((eka.IObject*)value, 2598499685u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController ToManagedAsyncOperationController(eka.IAsyncOperationController* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // The managed return type is fully qualified because the using directives for both eka and
        // NorveVia.Platform.NativeInterop.Eka bring a same-named IAsyncOperationController into
        // scope.
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController)qry((eka.IObject*)value, 4018196012u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.ICancellable ToManagedCancellable(eka.ICancellable* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ICancellable is qualified for the same reason: the parameter's eka.ICancellable and the
        // managed NorveVia ICancellable would otherwise clash.
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.ICancellable)qry((eka.IObject*)value, 3145775383u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IRequestCompleteCallback ToManagedRequestCompleteCallback(app_core.task_manager.v2.IRequestCompleteCallback* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // This callback goes native-to-managed through qry rather than through a helper pair, and
        // returns null for a null pointer.
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IRequestCompleteCallback)qry((eka.IObject*)value, 1032288045u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueue ToManagedActionRequestResolverQueue(product_platform.IActionRequestResolverQueue* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueue)qry((eka.IObject*)value, 1609814555u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFacade ToManagedClientSessionFacade(product.ksvla.viis.IClientSessionFacade* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFacade)qry((eka.IObject*)value, 603592388u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler ToManagedActivationHandler(bl.activation.IActivationHandler* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler)qry((eka.IObject*)value, 1945115259u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateHolder ToManagedStartupScenarioStateHolder(bl.IStartupScenarioStateHolder* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateHolder)qry((eka.IObject*)value, 974005167u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.Bl.IXmppReply ToManagedXmppReply(bl.IXmppReply* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.Bl.IXmppReply)qry((eka.IObject*)value, 1705186738u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller ToManagedKlProductInstaller(kis.ui.IKlProductInstaller* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller)qry((eka.IObject*)value, 2848000735u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.FileEncryption.ICryptoArchiveSession ToManagedCryptoArchiveSession(file_encryption.ICryptoArchiveSession* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.FileEncryption.ICryptoArchiveSession)qry((eka.IObject*)value, 3143267056u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade.IThreatEnumeration ToManagedThreatEnumeration(antimalware.facade.IThreatEnumeration* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade.IThreatEnumeration)qry((eka.IObject*)value, 1613624880u, serviceLocatorForCreateLocalObjects));
    }
    /// <summary>
    /// Returns a managed IServiceLocator from the NorveVia.UI.Framework namespace, while the second
    /// parameter is still a native locator pointer. The locator being converted and the locator
    /// used for the conversion are separate arguments and need not be the same.
    /// </summary>
    internal unsafe static NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator ToManagedServiceLocator(eka.IServiceLocator* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator)qry((eka.IObject*)value, 2226502663u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary.IUpdatableSettingsUpdateTransaction ToManagedUpdatableSettingsUpdateTransaction(app_core.facade.temporary.IUpdatableSettingsUpdateTransaction* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary.IUpdatableSettingsUpdateTransaction)qry((eka.IObject*)value, 3309052258u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask ToManagedOnDemandTask(app_core.facade.IOnDemandTask* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // The on-demand task, session and session controller are converted one at a time, each
        // with its own qry lookup and constant. Converting one does not convert the others.
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask)qry((eka.IObject*)value, 3965064929u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession ToManagedOnDemandTaskSession(app_core.facade.IOnDemandTaskSession* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession)qry((eka.IObject*)value, 1146840198u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController ToManagedOnDemandTaskSessionController(app_core.facade.IOnDemandTaskSessionController* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController)qry((eka.IObject*)value, 1362326110u, serviceLocatorForCreateLocalObjects));
    }
    internal unsafe static NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.ITaskType ToManagedTaskType(app_core.task_manager.ITaskType* value, IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // This is the non-V2 counterpart of ToManagedTaskTypeV2. It tests for null itself, whereas
        // the V2 version leaves any null handling to xkr and sje.
        return (value == null) ? null : ((NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.ITaskType)qry((eka.IObject*)value, 3698687659u, serviceLocatorForCreateLocalObjects));
    }
}
