internal partial class Module1 {
    /// <summary>
    /// Releases the GCHandle whose value sits in the slot's first four bytes, then writes 0 there.
    /// The zero matters: a later Get or FreeHandle on the same slot then fails at the handle
    /// conversion instead of reaching a released handle.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bgq* slot) {
        // The slot is read through an int pointer, so its first four bytes form the handle value,
        // which is widened to nint.
        nint handlePtr = new System.IntPtr(*(int*)slot);
        // Turning the raw value back into a GCHandle throws InvalidOperationException when the
        // value is zero, which is what a slot holds after FreeHandle.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // After Free, this handle no longer keeps its target object reachable. The slot is cleared
        // only once Free has returned, so if Free throws, the slot keeps its old value.
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Returns the managed object that the slot's handle refers to, cast to
    /// IMarketplaceContentEvents. A null target gives null, a target of another type throws
    /// InvalidCastException, and a zeroed slot throws InvalidOperationException.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IMarketplaceContentEvents GetMarketplaceContentEvents(NorveVia.UI.Clr.bgr* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // Target hands back the same reference that was stored, so the caller gets the original
        // listener object and not a copy of it.
        return (NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IMarketplaceContentEvents)handle.Target;
    }
    /// <summary>
    /// Same release steps as the other FreeHandle overloads. The handle value is read before the
    /// slot is zeroed; doing it the other way round would make the conversion see 0 and throw.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bgr* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Reinterprets the wrapper's NativeValue as a pointer to AggregatedLicenseInfo. Nothing here
    /// checks that the native data really has that layout, so the caller must pass a wrapper of the
    /// matching struct.
    /// </summary>
    internal static unsafe ucp.marketplace.AggregatedLicenseInfo* ToAggregatedLicenseInfo(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        // A null wrapper has no native address to cast, so it is rejected instead of yielding a
        // null pointer.
        if (value != null) {
            return (ucp.marketplace.AggregatedLicenseInfo*)value.NativeValue;
        }
        // Reached only when value is null. Every To method in this file ends this way, and the
        // message states the required condition.
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Reads the handle stored in this slot type and casts its target to
    /// IZalsalioDataShareUpdateEvents. It fails the same ways as the other getters:
    /// InvalidOperationException on a zeroed slot, InvalidCastException on a mismatched target.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioDataShareUpdateEvents GetZalsalioDataShareUpdateEvents(NorveVia.UI.Clr.bgs* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioDataShareUpdateEvents)handle.Target;
    }
    /// <summary>
    /// Frees this slot's handle and zeroes the slot. Calling it twice on the same slot throws on
    /// the second call, because the slot then reads 0.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bgs* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Wrapper-to-pointer cast for ZalsalioBrowserExtensionInstallStatus. The pointer is only
    /// meaningful while the wrapper's native memory is still valid.
    /// </summary>
    internal static unsafe zalsalio_integration.extensions_storage.ZalsalioBrowserExtensionInstallStatus* ToZalsalioBrowserExtensionInstallStatus(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (zalsalio_integration.extensions_storage.ZalsalioBrowserExtensionInstallStatus*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Casts the wrapper's NativeValue to a DocumentStatistics pointer, with the same null rule as
    /// the other To methods.
    /// </summary>
    internal static unsafe zalsalio_integration.storage_statistics.DocumentStatistics* ToDocumentStatistics(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (zalsalio_integration.storage_statistics.DocumentStatistics*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Casts the wrapper's NativeValue to a PasswordStatistics pointer. A null wrapper throws
    /// ArgumentException before any cast is attempted.
    /// </summary>
    internal static unsafe zalsalio_integration.storage_statistics.PasswordStatistics* ToPasswordStatistics(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (zalsalio_integration.storage_statistics.PasswordStatistics*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Recovers the IZalsalioInstallationDetectionEvents listener from the slot's handle. The slot
    /// must hold a live, non-zero handle value.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioInstallationDetectionEvents GetZalsalioInstallationDetectionEvents(NorveVia.UI.Clr.bgt* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioInstallationDetectionEvents)handle.Target;
    }
    /// <summary>
    /// Releases the installation-detection slot's handle and clears the slot to 0.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bgt* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Returns the IZalsalioDownloadEvents object the handle refers to, or null if the handle's
    /// target is null.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioDownloadEvents GetZalsalioDownloadEvents(NorveVia.UI.Clr.bgu* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioDownloadEvents)handle.Target;
    }
    /// <summary>
    /// Frees the download-events slot's handle and zeroes the slot, so the object stops being held
    /// through this handle.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bgu* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Gets the IKlProductDownloadEvents target from the slot. Only the first four bytes of the
    /// slot are read; any other bytes of the slot are left alone.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEvents GetKlProductDownloadEvents(NorveVia.UI.Clr.bgv* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEvents)handle.Target;
    }
    /// <summary>
    /// Release counterpart for the same slot type. After it runs, the getter above throws instead
    /// of returning the old object.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bgv* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Casts the wrapper's NativeValue to an AppCtrlSettings pointer, throwing ArgumentException
    /// for a null wrapper.
    /// </summary>
    internal static unsafe product.facade.tray.AppCtrlSettings* ToAppCtrlSettings(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (product.facade.tray.AppCtrlSettings*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Casts the wrapper's NativeValue to a ProductInformation pointer. The caller gets the
    /// address, not a managed copy of the data.
    /// </summary>
    internal static unsafe product.facade.tray.ProductInformation* ToProductInformation(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (product.facade.tray.ProductInformation*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Returns the IProtectionScoreEvents listener held by the slot's handle. A target of a
    /// different interface throws InvalidCastException here.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.IProtectionScoreEvents GetProtectionScoreEvents(NorveVia.UI.Clr.bgx* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.IProtectionScoreEvents)handle.Target;
    }
    /// <summary>
    /// Frees the protection-score slot's handle and writes 0 into the slot's first four bytes.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bgx* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Reads the IMspInstallFinishedEvents target through the slot's handle value.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IMspInstallFinishedEvents GetMspInstallFinishedEvents(NorveVia.UI.Clr.bgz* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IMspInstallFinishedEvents)handle.Target;
    }
    /// <summary>
    /// Releases the handle for this slot type and zeroes it. This should be done once per handle.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bgz* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// The bhb group adds AllocHandle and SetTarget. The order is AllocHandle, then SetTarget, then
    /// any number of reads, then FreeHandle. Between AllocHandle and SetTarget, this getter returns
    /// null because the handle's target is still null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ipm.IFilteringParamsUpdateCallback GetFilteringParamsUpdateCallback(bhb* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Ipm.IFilteringParamsUpdateCallback)handle.Target;
    }
    /// <summary>
    /// Points the existing handle at a new target without allocating a handle. The slot's value
    /// stays the same, so code already holding the slot sees the new object on its next read. A
    /// zeroed slot throws InvalidOperationException.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bhb* SetTarget(bhb* slot, NorveVia.Platform.NativeInterop.Eka.Ipm.IFilteringParamsUpdateCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // The previous target is no longer held by this handle. Passing null empties the handle
        // but does not free it.
        handle.Target = (object)target;
        // Returns the slot it was given, so a call such as SetTarget(AllocHandle(p), cb) can be
        // nested.
        return slot;
    }
    /// <summary>
    /// Ends the bhb slot's lifecycle. Until this runs, the handle keeps whatever target SetTarget
    /// last assigned reachable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeHandle(bhb* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Creates a fresh handle with no target and stores its value in the slot's first four bytes,
    /// which is the same width the other methods read. Whatever the slot held before is
    /// overwritten, so calling this twice without FreeHandle leaves the first handle unreleased.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe bhb* AllocHandle(bhb* slot) {
        // GCHandle.Alloc with one argument creates a Normal handle. Because the target is null,
        // nothing is kept alive until SetTarget assigns one.
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)slot = (int)handlePtr.ToPointer();
        // Returning the slot lets the result go straight into SetTarget.
        return slot;
    }
    /// <summary>
    /// Returns the IBrowserPluginsInfoEvents target of the slot's handle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IBrowserPluginsInfoEvents GetBrowserPluginsInfoEvents(NorveVia.UI.Clr.bhc* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IBrowserPluginsInfoEvents)handle.Target;
    }
    /// <summary>
    /// Frees the browser-plugins slot's handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bhc* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Reader for the bhe slot, which follows the same allocate, set, read, free sequence. For
    /// example, after AllocHandle it returns null, and after SetTarget(slot, p) it returns p.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IUisTokenProviderCallback GetUisTokenProviderCallback(bhe* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IUisTokenProviderCallback)handle.Target;
    }
    /// <summary>
    /// Retargets the bhe slot's handle to an IUisTokenProviderCallback. The slot must already hold
    /// a handle from AllocHandle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bhe* SetTarget(bhe* slot, NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IUisTokenProviderCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // Only the handle's target changes; the value stored in the slot does not.
        handle.Target = (object)target;
        return slot;
    }
    /// <summary>
    /// Frees the bhe handle and writes 0. A later GetUisTokenProviderCallback on this slot throws
    /// InvalidOperationException rather than returning a stale object.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(bhe* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Allocates an empty Normal handle for the bhe slot and records it as an int. The slot must
    /// not already own a live handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe bhe* AllocHandle(bhe* slot) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)slot = (int)handlePtr.ToPointer();
        return slot;
    }
    /// <summary>
    /// Gets the IXmppClientEvents listener from the slot's handle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IXmppClientEvents GetXmppClientEvents(NorveVia.UI.Clr.bhi* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IXmppClientEvents)handle.Target;
    }
    /// <summary>
    /// Releases the XMPP slot's handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bhi* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Returns the IProductNameEvents target, or null when the handle's target is null.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IProductNameEvents GetProductNameEvents(NorveVia.UI.Clr.bhj* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IProductNameEvents)handle.Target;
    }
    /// <summary>
    /// Frees this slot's handle and zeroes it. The same slot must not be freed again.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bhj* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Reads the ILicenseAccountBasedChangeEvent target through the handle value in the slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseAccountBasedChangeEvent GetLicenseAccountBasedChangeEvent(NorveVia.UI.Clr.bhk* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseAccountBasedChangeEvent)handle.Target;
    }
    /// <summary>
    /// Release for the license-change slot: the handle is freed first, then the slot is set to 0.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bhk* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Returns the IActivityReportEvents listener that the slot's handle refers to.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IActivityReportEvents GetActivityReportEvents(NorveVia.UI.Clr.bhl* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IActivityReportEvents)handle.Target;
    }
    /// <summary>
    /// Frees the activity-report slot's handle and clears the slot's first four bytes.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bhl* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Casts the wrapper's NativeValue to a RebrandingConfiguration pointer. A null wrapper throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe bl.RebrandingConfiguration* ToRebrandingConfiguration(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (bl.RebrandingConfiguration*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Gets the IStartupScenarioManagerEvents target from the slot. A zeroed slot throws at the
    /// handle conversion.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioManagerEvents GetStartupScenarioManagerEvents(NorveVia.UI.Clr.bho* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioManagerEvents)handle.Target;
    }
    /// <summary>
    /// Releases the startup-scenario slot's handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bho* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Returns the IProductStateChangedEvents object held by the slot's handle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IProductStateChangedEvents GetProductStateChangedEvents(NorveVia.UI.Clr.bhq* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IProductStateChangedEvents)handle.Target;
    }
    /// <summary>
    /// Frees the product-state slot's handle and then clears the slot.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bhq* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Casts the wrapper's NativeValue to a ResolverMetadata pointer, with the same null check as
    /// the other To methods.
    /// </summary>
    internal static unsafe bl_mock.ResolverMetadata* ToResolverMetadata(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (bl_mock.ResolverMetadata*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Reader for the bhs slot. It returns null before SetTarget and the assigned
    /// ITrialAvailabilityCallback afterwards.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ITrialAvailabilityCallback GetTrialAvailabilityCallback(bhs* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ITrialAvailabilityCallback)handle.Target;
    }
    /// <summary>
    /// Replaces the bhs handle's target and returns the same slot pointer for chaining.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe bhs* SetTarget(bhs* slot, NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ITrialAvailabilityCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = (object)target;
        return slot;
    }
    /// <summary>
    /// Frees the bhs handle and zeroes the slot. Calling it again on the same slot throws
    /// InvalidOperationException.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(bhs* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Allocates a target-less Normal handle for the bhs slot. This must come before SetTarget,
    /// because SetTarget needs a non-zero handle value.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bhs* AllocHandle(bhs* slot) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)slot = (int)handlePtr.ToPointer();
        return slot;
    }
    /// <summary>
    /// Reader for the bhv slot, casting the handle's target to IActivationStateChangedCallback.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback GetActivationStateChangedCallback(bhv* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback)handle.Target;
    }
    /// <summary>
    /// Sets the callback object the bhv handle refers to. Earlier readers of the slot will see the
    /// new object on their next call.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe bhv* SetTarget(bhv* slot, NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = (object)target;
        return slot;
    }
    /// <summary>
    /// Ends the bhv handle's life and zeroes the slot. After this, the callback object is no longer
    /// held through it.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(bhv* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Starts the bhv lifecycle with an empty handle and returns the slot so SetTarget can follow
    /// in the same expression.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe bhv* AllocHandle(bhv* slot) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)slot = (int)handlePtr.ToPointer();
        return slot;
    }
    /// <summary>
    /// Casts the wrapper's NativeValue to a CheckInfo pointer. A null wrapper throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe bl.CheckInfo* ToCheckInfo(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (bl.CheckInfo*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Casts the wrapper's NativeValue to a TraceSettings pointer, with the same precondition that
    /// value is not null.
    /// </summary>
    internal static unsafe product_platform.TraceSettings* ToTraceSettings(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (product_platform.TraceSettings*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Returns the IUpdateCompletedSuccessfullyEvents target of the slot's handle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IUpdateCompletedSuccessfullyEvents GetUpdateCompletedSuccessfullyEvents(NorveVia.UI.Clr.bhw* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IUpdateCompletedSuccessfullyEvents)handle.Target;
    }
    /// <summary>
    /// Frees the update-completed slot's handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bhw* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Gets the IMdrBlobStateEvents listener through the slot's handle value.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr.IMdrBlobStateEvents GetMdrBlobStateEvents(NorveVia.UI.Clr.bhz* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr.IMdrBlobStateEvents)handle.Target;
    }
    /// <summary>
    /// Releases the blob-state slot's handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bhz* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Casts the wrapper's NativeValue to a BlobInfo pointer. A null wrapper throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe product.component.mdr.BlobInfo* ToBlobInfo(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (product.component.mdr.BlobInfo*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Reader for the bic slot. A target that is not an IActionRequestResolverQueueCallback throws
    /// InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueueCallback GetActionRequestResolverQueueCallback(bic* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueueCallback)handle.Target;
    }
    /// <summary>
    /// Retargets the bic handle in place. The handle value in the slot, and thus any copy of that
    /// value held elsewhere, stays valid.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bic* SetTarget(bic* slot, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueueCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = (object)target;
        return slot;
    }
    /// <summary>
    /// Frees the bic handle. The slot is zeroed afterwards so that a repeated free fails instead of
    /// freeing twice.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(bic* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Allocates the bic slot's empty handle and writes its value into the slot's first four bytes.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe bic* AllocHandle(bic* slot) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)slot = (int)handlePtr.ToPointer();
        return slot;
    }
    /// <summary>
    /// Reader for the bif slot, returning the current IActionRequestResolver target or null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolver GetActionRequestResolver(bif* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolver)handle.Target;
    }
    /// <summary>
    /// Assigns the resolver object to the bif handle. The slot must hold a handle from AllocHandle,
    /// not 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe bif* SetTarget(bif* slot, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolver target) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = (object)target;
        return slot;
    }
    /// <summary>
    /// Frees the bif handle and zeroes the slot. This is the only step that gives the handle back.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeHandle(bif* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Creates the bif slot's Normal handle with a null target and returns the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe bif* AllocHandle(bif* slot) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)slot = (int)handlePtr.ToPointer();
        return slot;
    }
    /// <summary>
    /// Gets the ISideBySideProtectionEvents target of the slot's handle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionEvents GetSideBySideProtectionEvents(NorveVia.UI.Clr.big* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionEvents)handle.Target;
    }
    /// <summary>
    /// Frees the side-by-side slot's handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.big* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Reader for the bij slot. Traced through one lifecycle: after AllocHandle it returns null;
    /// after SetTarget(slot, c) it returns c; after FreeHandle the slot reads 0 and this call
    /// throws InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ICancellable GetCancellable(bij* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ICancellable)handle.Target;
    }
    /// <summary>
    /// Sets the ICancellable the bij handle refers to and returns the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe bij* SetTarget(bij* slot, NorveVia.Platform.NativeInterop.Eka.ICancellable target) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = (object)target;
        return slot;
    }
    /// <summary>
    /// Frees the bij handle and clears the slot to 0.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(bij* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Allocates the bij slot's empty handle. Whatever the slot held before is overwritten without
    /// being freed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe bij* AllocHandle(bij* slot) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)slot = (int)handlePtr.ToPointer();
        return slot;
    }
    /// <summary>
    /// Casts the wrapper's NativeValue to a PerformanceMonitorServiceSettings pointer. A null
    /// wrapper throws ArgumentException.
    /// </summary>
    internal static unsafe product.performance.PerformanceMonitorServiceSettings* ToPerformanceMonitorServiceSettings(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (product.performance.PerformanceMonitorServiceSettings*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Reader for the bim slot, casting the handle's target to IAggregatedSettingsModifier.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedSettingsModifier GetAggregatedSettingsModifier(bim* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedSettingsModifier)handle.Target;
    }
    /// <summary>
    /// Retargets the bim handle. Passing null empties it but keeps the slot's handle allocated.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bim* SetTarget(bim* slot, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedSettingsModifier target) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = (object)target;
        return slot;
    }
    /// <summary>
    /// Releases the bim handle and zeroes the slot, which ends the allocate, set, read, free
    /// sequence.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeHandle(bim* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Begins the bim lifecycle: an empty Normal handle is stored in the slot and the slot is
    /// returned.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe bim* AllocHandle(bim* slot) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)slot = (int)handlePtr.ToPointer();
        return slot;
    }
    /// <summary>
    /// Returns the ISimplifiedModeEvents listener referenced by the slot's handle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ISimplifiedModeEvents GetSimplifiedModeEvents(NorveVia.UI.Clr.bin* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ISimplifiedModeEvents)handle.Target;
    }
    /// <summary>
    /// Frees the simplified-mode slot's handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bin* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
    /// <summary>
    /// Gets the IBadUsbStateEvents target from the slot. It throws InvalidOperationException if the
    /// slot was already freed.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Facade.IBadUsbStateEvents GetBadUsbStateEvents(NorveVia.UI.Clr.bio* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.Facade.IBadUsbStateEvents)handle.Target;
    }
    /// <summary>
    /// Releases the bad-USB slot's handle and writes 0, so later reads of this slot fail at the
    /// handle conversion.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.bio* slot) {
        nint handlePtr = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)slot = 0;
    }
}
