/*
 * Converts raw native interface pointers into managed interface objects, and turns managed
 * event-sink objects into weak GC handles passed around as raw pointers. Every CastTo helper
 * follows one path: a null pointer gives null with no further call. A non-null pointer is
 * reinterpreted as NativeLayouts.IObject* and handed, with a fixed per-interface uint iid and the
 * caller's service locator, to Module1.WrapNativeObject. That result is then cast to the managed
 * interface. The GetWeakHandleFor helpers allocate a new weak GCHandle per call and return it as
 * void*. The methods keep no state of their own and need no particular call order.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Ukma.Backup;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.AbTest;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using System.Runtime.InteropServices;

internal unsafe static partial class Module1
{
    /// <summary>
    /// Wraps a native backup.IStorage pointer as the managed Backup.IStorage. The
    /// serviceLocatorForCreateLocalObjects pointer is forwarded untouched and is not null-checked
    /// here, so whatever WrapNativeObject does with it applies unchanged.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage? CastToStorage(global::backup.IStorage* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // Starts as null, the default for a reference type; both branches below assign it again,
        // so the value returned always comes from the branch taken.
        global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorage? local = default;
        // Pointer comparison only: a non-null but dangling or wrong-typed pointer passes this
        // test, so callers must supply a live pointer to the named native interface.
        if (value != null)
        {
            // The native pointer is reinterpreted as NativeLayouts.IObject* with no check, so the
            // native interface must start with that layout. The iid constant tells
            // WrapNativeObject which interface is wanted. Casting through object? compiles
            // whatever static type WrapNativeObject returns and moves the type check to run time.
            // A returned object that does not implement Backup.IStorage throws
            // InvalidCastException, while a null return passes through as null.
            local = (NorveVia.Platform.NativeInterop.Eka.Backup.IStorage?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3308708180u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            // Null input maps to null output: for value == null the method returns null and
            // WrapNativeObject is never called, so no wrapper is created for an absent native
            // object.
            local = null;
        }

        // Result is either null, from a null pointer or a null wrapper, or an object already
        // checked by the cast to implement the managed interface.
        return local;
    }

    /// <summary>
    /// Same null-check-then-wrap path as CastToStorage, for ksn.statistics.IStatisticsSender. Only
    /// the native pointer type, the iid constant and the managed target type differ.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.IStatisticsSender? CastToStatisticsSender(global::ksn.statistics.IStatisticsSender* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.IStatisticsSender? local = default;
        // A null sender pointer short-circuits to null below, so callers can pass an optional
        // native sender straight through.
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics.IStatisticsSender?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 155171731u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps an antimalware.patch_management.IBlockingProcessCollection pointer. A null pointer
    /// yields null, and a wrapper of the wrong managed type throws InvalidCastException at the
    /// cast.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IBlockingProcessCollection? CastToBlockingProcessCollection(global::antimalware.patch_management.IBlockingProcessCollection* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IBlockingProcessCollection? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IBlockingProcessCollection?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3829022196u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Produces the managed PatchManagement.IIgnoredUpdateControl for a native pointer of the
    /// matching type, using its own iid constant in the WrapNativeObject call.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateControl? CastToIgnoredUpdateControl(global::antimalware.patch_management.IIgnoredUpdateControl* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateControl? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateControl?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1485303313u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps a native IIgnoredUpdateCollection. The iid passed must stay paired with this native
    /// type, since the pointer itself carries no type information after the reinterpret cast.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateCollection? CastToIgnoredUpdateCollection(global::antimalware.patch_management.IIgnoredUpdateCollection* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateCollection? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateCollection?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 108488434u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Maps antimalware.patch_management.IProductControl to the managed
    /// PatchManagement.IProductControl. The method name carries a Patch prefix while both interface
    /// types are named IProductControl.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IProductControl? CastToPatchProductControl(global::antimalware.patch_management.IProductControl* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IProductControl? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IProductControl?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 2388438112u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts a native IOutdatedProductCollection pointer; null in gives null out, otherwise the
    /// WrapNativeObject result is cast to the managed collection interface.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IOutdatedProductCollection? CastToOutdatedProductCollection(global::antimalware.patch_management.IOutdatedProductCollection* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IOutdatedProductCollection? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IOutdatedProductCollection?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 2341111725u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps a native bl.ISilentModeGuard. Like every helper here it calls WrapNativeObject on each
    /// non-null call, so two calls with the same pointer go through WrapNativeObject twice.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.ISilentModeGuard? CastToSilentModeGuard(global::bl.ISilentModeGuard* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Bl.ISilentModeGuard? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Bl.ISilentModeGuard?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1869652862u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Handles the product_platform.hips_facade.IApplicationControlSession pointer, returning the
    /// managed HipsFacade session interface or null for a null pointer.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession? CastToApplicationControlSession(global::product_platform.hips_facade.IApplicationControlSession* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1958111260u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts a native bl.IIncompatibleSoftwareControllerHandler to its managed counterpart with
    /// its own iid constant. The service locator pointer is forwarded without inspection.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareControllerHandler? CastToIncompatibleSoftwareControllerHandler(global::bl.IIncompatibleSoftwareControllerHandler* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareControllerHandler? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareControllerHandler?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3423524098u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Same path for bl.IInteractiveIncompatibleSoftwareScannerScenario. The explicit cast after
    /// WrapNativeObject is the only type check performed in this method.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.IInteractiveIncompatibleSoftwareScannerScenario? CastToInteractiveIncompatibleSoftwareScannerScenario(global::bl.IInteractiveIncompatibleSoftwareScannerScenario* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Bl.IInteractiveIncompatibleSoftwareScannerScenario? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Bl.IInteractiveIncompatibleSoftwareScannerScenario?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 2540172277u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps a native bl.weak_settings.IWeakSettingsPerUserFacade pointer into the managed
    /// WeakSettings facade interface, or returns null when the pointer is null.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsPerUserFacade? CastToWeakSettingsPerUserFacade(global::bl.weak_settings.IWeakSettingsPerUserFacade* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsPerUserFacade? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsPerUserFacade?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 192525728u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts the interproduct facade IWiFiProtectionStateEventsSubscription pointer; its target
    /// type is in the Ksde.InterproductFacade namespace, not the Ksde namespace used by the next
    /// two helpers.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEventsSubscription? CastToWiFiProtectionStateEventsSubscription(global::ksde.interproduct_facade.IWiFiProtectionStateEventsSubscription* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEventsSubscription? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEventsSubscription?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 583496132u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps ksde.IKsdeLicenseEventsSubscription. The reinterpret to NativeLayouts.IObject* assumes
    /// this native subscription type shares that base layout.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEventsSubscription? CastToKsdeLicenseEventsSubscription(global::ksde.IKsdeLicenseEventsSubscription* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEventsSubscription? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEventsSubscription?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3634495778u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Produces the managed IKsdeVpnConnectionEventsSubscription from its native pointer, passing a
    /// distinct iid so WrapNativeObject can tell it from the other ksde subscription types.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEventsSubscription? CastToKsdeVpnConnectionEventsSubscription(global::ksde.IKsdeVpnConnectionEventsSubscription* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEventsSubscription? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEventsSubscription?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1172890322u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts the interproduct IWiFiProtectionStateProvider. It sits beside the subscription
    /// helper above but uses a separate iid and managed type.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateProvider? CastToWiFiProtectionStateProvider(global::ksde.interproduct_facade.IWiFiProtectionStateProvider* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateProvider? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateProvider?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1336310183u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps ksde.IKsdeFacadeAdapter into Ksde.IKsdeFacadeAdapter; a null pointer returns null
    /// before any wrapping is attempted.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter? CastToKsdeFacadeAdapter(global::ksde.IKsdeFacadeAdapter* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 33547043u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Handles antimalware.unwanted_products.IUnwantedProductControl, the first of five helpers for
    /// that namespace, each with its own iid constant.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductControl? CastToUnwantedProductControl(global::antimalware.unwanted_products.IUnwantedProductControl* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductControl? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductControl?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 2682394638u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts a native IUnwantedProductCollection; the cast through object? throws
    /// InvalidCastException if the wrapper does not implement the managed collection interface.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductCollection? CastToUnwantedProductCollection(global::antimalware.unwanted_products.IUnwantedProductCollection* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductCollection? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductCollection?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1848856980u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps an IIgnoredProductControl pointer from the unwanted_products namespace into the
    /// managed UnwantedProducts.IIgnoredProductControl.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductControl? CastToIgnoredProductControl(global::antimalware.unwanted_products.IIgnoredProductControl* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductControl? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductControl?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3180605146u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Same null-or-wrap conversion for IIgnoredProductCollection. The iid constant here differs
    /// from the one for IIgnoredUpdateCollection in the patch management namespace.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductCollection? CastToIgnoredProductCollection(global::antimalware.unwanted_products.IIgnoredProductCollection* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductCollection? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductCollection?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3569977638u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts antimalware.unwanted_products.IUserActionsCollector to the managed collector
    /// interface, returning null for a null pointer.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUserActionsCollector? CastToUserActionsCollector(global::antimalware.unwanted_products.IUserActionsCollector* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUserActionsCollector? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUserActionsCollector?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 294912370u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps performance_tools.registry_scan.IRegistryProblemRepository. It shares only the
    /// null-check-and-wrap shape with the other repository helpers, and has its own iid constant.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.IRegistryProblemRepository? CastToRegistryProblemRepository(global::performance_tools.registry_scan.IRegistryProblemRepository* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.IRegistryProblemRepository? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.IRegistryProblemRepository?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3439314722u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts a native IJunkFileRepository from performance_tools.junk_files to the managed
    /// JunkFiles repository interface.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles.IJunkFileRepository? CastToJunkFileRepository(global::performance_tools.junk_files.IJunkFileRepository* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles.IJunkFileRepository? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles.IJunkFileRepository?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3960637724u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps performance_tools.IProblemRepositoryProvider; its managed type sits directly in
    /// PerformanceTools, one namespace above the repository types just before it.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IProblemRepositoryProvider? CastToProblemRepositoryProvider(global::performance_tools.IProblemRepositoryProvider* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IProblemRepositoryProvider? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IProblemRepositoryProvider?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1468775940u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts a native bl.IExecutionCallback into the managed callback interface; a null callback
    /// pointer becomes a null reference.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.IExecutionCallback? CastToExecutionCallback(global::bl.IExecutionCallback* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Bl.IExecutionCallback? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Bl.IExecutionCallback?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3034221793u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps bl.IRequestTierHandler with its own iid constant, otherwise identical in flow to the
    /// other bl helpers.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierHandler? CastToRequestTierHandler(global::bl.IRequestTierHandler* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierHandler? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierHandler?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 2801735551u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts product_platform.ipm.IIpmNewsProvider to the managed Ipm.IIpmNewsProvider, or null
    /// for a null pointer.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider? CastToIpmNewsProvider(global::product_platform.ipm.IIpmNewsProvider* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3525337955u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps a native bl.IPurchaseAction; the result is null or an object that passed the runtime
    /// cast to Bl.IPurchaseAction.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction? CastToPurchaseAction(global::bl.IPurchaseAction* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3934344456u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts app_core.task_manager.v2.ITaskProfile, the first of three task manager V2 helpers,
    /// each paired with a different iid constant.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile? CastToTaskProfile(global::app_core.task_manager.v2.ITaskProfile* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1608892440u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps a native ITaskSession from task_manager v2 into AppCore.TaskManager.V2.ITaskSession.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession? CastToTaskSession(global::app_core.task_manager.v2.ITaskSession* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 251051971u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts a native ITaskType from task_manager v2; null stays null and non-null goes through
    /// WrapNativeObject and the runtime cast.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskType? CastToTaskType(global::app_core.task_manager.v2.ITaskType* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskType? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskType?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 2692757248u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps bl.ab_test.IABTestControl into Bl.AbTest.IABTestControl. The method name spells the
    /// type as AbTest while the interface keeps its IABTestControl spelling.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl? CastToAbTestControl(global::bl.ab_test.IABTestControl* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 3942620466u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts product_platform.bl.feature_usage.IFeatureUsageControl, the first of four
    /// feature-usage helpers that share a namespace but take separate iid constants.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControl? CastToFeatureUsageControl(global::product_platform.bl.feature_usage.IFeatureUsageControl* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControl? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControl?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 2904175244u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps the native IUiStatisticsControl into FeatureUsage.IUiStatisticsControl, returning null
    /// for a null pointer.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiStatisticsControl? CastToUiStatisticsControl(global::product_platform.bl.feature_usage.IUiStatisticsControl* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiStatisticsControl? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiStatisticsControl?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1787267019u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts IStructuredFeatureUsageControl. It is a separate native type from
    /// IFeatureUsageControl, so it has its own iid rather than reusing that one.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IStructuredFeatureUsageControl? CastToStructuredFeatureUsageControl(global::product_platform.bl.feature_usage.IStructuredFeatureUsageControl* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IStructuredFeatureUsageControl? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IStructuredFeatureUsageControl?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1900061268u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps a native IUiTechnicalStatisticsControl into the managed interface of the same name in
    /// FeatureUsage.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiTechnicalStatisticsControl? CastToUiTechnicalStatisticsControl(global::product_platform.bl.feature_usage.IUiTechnicalStatisticsControl* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiTechnicalStatisticsControl? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiTechnicalStatisticsControl?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 232823713u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Converts a native bl.IActiveLicenseRemover; a non-null pointer always triggers a
    /// WrapNativeObject call, and a null one returns null directly.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.IActiveLicenseRemover? CastToActiveLicenseRemover(global::bl.IActiveLicenseRemover* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Bl.IActiveLicenseRemover? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Bl.IActiveLicenseRemover?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 121705536u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Wraps ui.ISkinStorageApplier into Ui.ISkinStorageApplier, the last of the pointer-to-managed
    /// cast helpers here.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Ui.ISkinStorageApplier? CastToSkinStorageApplier(global::ui.ISkinStorageApplier* value, global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        global::NorveVia.Platform.NativeInterop.Eka.Ui.ISkinStorageApplier? local = default;
        if (value != null)
        {
            local = (NorveVia.Platform.NativeInterop.Eka.Ui.ISkinStorageApplier?)(object?)global::Module1.WrapNativeObject(row: (NativeLayouts.IObject*)value, iid: 1895837754u, serviceLocatorForCreateLocalObjects: serviceLocatorForCreateLocalObjects);
        }
        else
        {
            local = null;
        }

        return local;
    }

    /// <summary>
    /// Hands out an opaque void* for a managed IServiceSettingsEvents sink. The weak handle does
    /// not keep the sink alive: once it is collected, the handle's Target reads null. The handle
    /// slot itself stays allocated until GCHandle.Free is called on it.
    /// </summary>
    internal static void* GetWeakHandleForServiceSettingsEvents(NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEvents @object)
    {
        // GCHandle.Alloc with GCHandleType.Weak creates a new handle on every call, so two calls
        // for the same sink give two different pointers. ToIntPtr then ToPointer only changes the
        // representation, and GCHandle.FromIntPtr on the same value recovers the handle.
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Weak-handle pointer for an IUiStatUpdatableConfigEvents sink; the caller must keep its own
    /// strong reference if the sink should outlive this call.
    /// </summary>
    internal static void* GetWeakHandleForUiStatUpdatableConfigEvents(NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfigEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Same weak GCHandle conversion for IWhoCallsPromoChangedEvents; a fresh handle is allocated
    /// each time, with no caching by object.
    /// </summary>
    internal static void* GetWeakHandleForWhoCallsPromoChangedEvents(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IWhoCallsPromoChangedEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Returns a weak-handle pointer for an IZalsalioPromoChangedEvents sink; the pointer stays
    /// valid as a handle even after the sink is collected, but its Target becomes null.
    /// </summary>
    internal static void* GetWeakHandleForZalsalioPromoChangedEvents(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromoChangedEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Weak handle for IDebuggingMechanismsFacadeEvents, converted to void* so it can be stored
    /// wherever a raw pointer is expected.
    /// </summary>
    internal static void* GetWeakHandleForDebuggingMechanismsFacadeEvents(NorveVia.Platform.NativeInterop.Eka.Bl.IDebuggingMechanismsFacadeEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Allocates a weak GCHandle for an IABTestEvents sink and returns it as a raw pointer, through
    /// the same IntPtr step as the other helpers.
    /// </summary>
    internal static void* GetWeakHandleForAbTestEvents(NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Weak-handle pointer for IFeatureFlagsEvents; the handle does not pin the object and does not
    /// prevent its collection.
    /// </summary>
    internal static void* GetWeakHandleForFeatureFlagsEvents(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IFeatureFlagsEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Converts an ITaskConfigurationEvents sink into a weak handle pointer; each call adds one
    /// more allocated handle until it is freed.
    /// </summary>
    internal static void* GetWeakHandleForTaskConfigurationEvents(NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Same weak handle path for ITaskStateEvents from task manager V2; the object is referenced
    /// weakly, so collection is not delayed by this handle.
    /// </summary>
    internal static void* GetWeakHandleForTaskStateEvents(NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskStateEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Weak-handle pointer for IPurchaseUrlProviderEvents; resolving it later through
    /// GCHandle.FromIntPtr and Target yields the sink or null.
    /// </summary>
    internal static void* GetWeakHandleForPurchaseUrlProviderEvents(NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseUrlProviderEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Allocates a weak handle for an IFilteredTaskEvents sink and exposes its IntPtr form as
    /// void*.
    /// </summary>
    internal static void* GetWeakHandleForFilteredTaskEvents(NorveVia.Platform.NativeInterop.Eka.Bl.IFilteredTaskEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Weak-handle pointer for IIpmNewsEvents; it is distinct from the IIpmNewsProvider cast above,
    /// which wraps native pointers rather than managed sinks.
    /// </summary>
    internal static void* GetWeakHandleForIpmNewsEvents(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Converts an IUcpAccountInfoChangedEvent sink, whose name is singular unlike the other event
    /// interfaces, into a weak GCHandle pointer.
    /// </summary>
    internal static void* GetWeakHandleForUcpAccountInfoChangedEvent(NorveVia.Platform.NativeInterop.Eka.Bl.IUcpAccountInfoChangedEvent @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Weak-handle pointer for ILargeFilesUpdateEvents from PerformanceTools; the sink can be
    /// collected while the pointer is still held.
    /// </summary>
    internal static void* GetWeakHandleForLargeFilesUpdateEvents(NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesUpdateEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }

    /// <summary>
    /// Last weak-handle helper, for IWeakSettingsBlockingApplicationsMonitorEvents; like the others
    /// it allocates a new weak GCHandle per call and returns its pointer form.
    /// </summary>
    internal static void* GetWeakHandleForWeakSettingsBlockingApplicationsMonitorEvents(NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IWeakSettingsBlockingApplicationsMonitorEvents @object)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(@object, GCHandleType.Weak)).ToPointer();
    }
}
