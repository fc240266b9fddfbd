internal partial class Module1 {
    /// <summary>
    /// Resolves the managed object behind a TaskModifierHandle slot. The first eight bytes at
    /// handle hold a GCHandle value, which is turned back into a GCHandle, and its Target is cast
    /// to ITaskConfigurationModifier. After AllocateTaskConfigurationModifierHandle and before any
    /// Set call, Target is null, so the result is null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifier GetTaskConfigurationModifier(TaskModifierHandle* handle) {
        // The slot is read as a 64-bit long whatever the process bitness. In a 32-bit process, a
        // stored value outside the Int32 range makes the IntPtr constructor throw
        // OverflowException.
        nint address = new System.IntPtr(*(long*)handle);
        // The explicit IntPtr-to-GCHandle conversion throws InvalidOperationException when the
        // slot holds zero. Zero is the state every Release method leaves behind, so a lookup after
        // release fails here and never reaches a freed handle.
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        // A Target that does not implement the interface raises InvalidCastException. A null
        // Target passes the cast and comes back as null.
        return (NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifier)gcHandle.Target;
    }
    /// <summary>
    /// Stores target into the GCHandle already recorded in the slot. The slot's eight bytes are not
    /// rewritten, because assigning Target updates the runtime's handle entry, which every copy of
    /// the GCHandle value refers to. The slot must come from
    /// AllocateTaskConfigurationModifierHandle and must not have been released.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe TaskModifierHandle* SetTaskConfigurationModifier(TaskModifierHandle* handle, NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifier target) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        // The handle was made by GCHandle.Alloc with its default Normal type, so the object
        // assigned here stays reachable for the garbage collector until
        // ReleaseTaskConfigurationModifierHandle frees the handle. Assigning null drops that
        // reference but keeps the handle allocated.
        gcHandle.Target = (object)target;
        // The input pointer is returned unchanged, so the call can be nested directly inside the
        // native call that consumes the slot.
        return handle;
    }
    /// <summary>
    /// Ends the slot's life: the GCHandle is freed, letting the collector reclaim the target if
    /// nothing else holds it, and the slot is then set to zero. A second call on the same slot
    /// throws InvalidOperationException at the conversion, because the slot is zero by then.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseTaskConfigurationModifierHandle(TaskModifierHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        // Free has to run before the slot is cleared, because the slot is the only place this
        // method reads the handle value from.
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Creates an empty Normal GCHandle with a null Target and writes its value into the slot as a
    /// 64-bit long. SetTaskConfigurationModifier fills in the object later. Whatever the slot held
    /// before is overwritten without being read.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe TaskModifierHandle* AllocateTaskConfigurationModifierHandle(TaskModifierHandle* handle) {
        // Allocating with null lets the slot exist before the managed object does. A Get call in
        // between returns null rather than throwing.
        nint address = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)handle = (long)address;
        // Returning the same pointer lets the caller pass the freshly filled slot straight on.
        return handle;
    }
    /// <summary>
    /// Exposes the native TaskConfiguration behind an EkaStruct by reinterpreting its NativeValue
    /// as a typed pointer. No type or layout check is made, so the cast relies on the caller
    /// passing a wrapper around a TaskConfiguration.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.TaskConfiguration* GetTaskConfigurationNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        // A null wrapper is rejected before NativeValue is read. This turns the
        // NullReferenceException that the property access would cause into an ArgumentException.
        if (value != null) {
            return (app_core.task_manager.v2.TaskConfiguration*)value.NativeValue;
        }
        // The exception carries only this message and no parameter name, so its ParamName is null.
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Same null check and cast as GetTaskConfigurationNative, here for an EkaNativeRecord. This
    /// method makes no copy, so the pointer is valid only as long as the memory NativeValue refers
    /// to.
    /// </summary>
    internal static unsafe NativeLayouts.EkaNativeRecord* GetEkaNativeRecordNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (NativeLayouts.EkaNativeRecord*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// TaskTypeInfo variant of the null check followed by the pointer cast.
    /// </summary>
    internal static unsafe app_core.task_manager.v2.TaskTypeInfo* GetTaskTypeInfoNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (app_core.task_manager.v2.TaskTypeInfo*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Reads the IPurchaseUrlProviderEvents object from a NativeHintState slot with the same read,
    /// convert and cast steps as GetTaskConfigurationModifier. A zero slot throws
    /// InvalidOperationException, and a null Target returns null.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseUrlProviderEvents GetPurchaseUrlProviderEvents(NorveVia.UI.Clr.NativeHintState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseUrlProviderEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the GCHandle stored in a NativeHintState slot and then zeroes the slot. Any later Get
    /// or Release on that slot throws at the handle conversion.
    /// </summary>
    internal static unsafe void ReleasePurchaseUrlProviderHandle(NorveVia.UI.Clr.NativeHintState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IFaviconDownloadListener lookup for NativeNetworkHandle slots. The usable window runs from
    /// AllocateFaviconHandle to ReleaseFaviconHandle, and the result is null until
    /// SetFaviconDownloadListener has run.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IFaviconDownloadListener GetFaviconDownloadListener(NativeNetworkHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IFaviconDownloadListener)gcHandle.Target;
    }
    /// <summary>
    /// Replaces the listener in place. Calling it again swaps the target without allocating a new
    /// handle, and the slot value stays the same, so any copy of that value still resolves to the
    /// current listener.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeNetworkHandle* SetFaviconDownloadListener(NativeNetworkHandle* handle, NorveVia.Platform.NativeInterop.Eka.Bl.IFaviconDownloadListener target) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Target = (object)target;
        return handle;
    }
    /// <summary>
    /// Frees the favicon listener's handle and then writes zero into the slot. The handle value is
    /// read from the slot before it is cleared, which is why the zeroing comes last.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseFaviconHandle(NativeNetworkHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Starts a NativeNetworkHandle slot with an empty Normal handle. Each call takes a new entry
    /// in the runtime's handle table, which ReleaseFaviconHandle returns.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeNetworkHandle* AllocateFaviconHandle(NativeNetworkHandle* handle) {
        nint address = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)handle = (long)address;
        return handle;
    }
    /// <summary>
    /// IFilteredTaskEvents lookup over a NativeHeaderState slot. The interface cast is checked only
    /// at run time, so a slot whose Target is some other object fails with InvalidCastException.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IFilteredTaskEvents GetFilteredTaskEvents(NorveVia.UI.Clr.NativeHeaderState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IFilteredTaskEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for NativeHeaderState slots. After it returns, the slot reads as zero and can no
    /// longer be resolved.
    /// </summary>
    internal static unsafe void ReleaseFilteredTaskHandle(NorveVia.UI.Clr.NativeHeaderState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// ICertificateViewLauncher lookup over a NativeBrowserHandle slot, within the Allocate, Set,
    /// Get, Release order shared by the handle families in this class that have all four methods.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ICertificateViewLauncher GetCertificateViewLauncher(NativeBrowserHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ICertificateViewLauncher)gcHandle.Target;
    }
    /// <summary>
    /// Assigning target keeps the launcher rooted through the Normal handle until
    /// ReleaseCertificateViewHandle runs. The launcher is not collected even if no managed field
    /// refers to it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeBrowserHandle* SetCertificateViewLauncher(NativeBrowserHandle* handle, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ICertificateViewLauncher target) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Target = (object)target;
        return handle;
    }
    /// <summary>
    /// Frees the launcher's handle, after which the object can be collected if nothing else
    /// references it. The slot is zeroed so the freed handle value cannot be resolved through it
    /// again.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReleaseCertificateViewHandle(NativeBrowserHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Creates the empty handle for a NativeBrowserHandle slot. The eight-byte write happens in a
    /// 32-bit process too, where converting nint to long sign-extends the 32-bit handle value into
    /// the upper half.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe NativeBrowserHandle* AllocateCertificateViewHandle(NativeBrowserHandle* handle) {
        nint address = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)handle = (long)address;
        return handle;
    }
    /// <summary>
    /// IMasterLicenseDowngradedToFree lookup over a NativeCryptoHandle slot. The caller gets the
    /// object that is the Target at this moment, so a later Set call does not change a reference
    /// already returned.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IMasterLicenseDowngradedToFree GetMasterLicenseDowngradedToFree(NativeCryptoHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IMasterLicenseDowngradedToFree)gcHandle.Target;
    }
    /// <summary>
    /// Set for NativeCryptoHandle slots: the existing handle's Target is replaced, and the same
    /// pointer is returned.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeCryptoHandle* SetMasterLicenseDowngradedToFree(NativeCryptoHandle* handle, NorveVia.Platform.NativeInterop.Eka.Bl.IMasterLicenseDowngradedToFree target) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Target = (object)target;
        return handle;
    }
    /// <summary>
    /// Release for NativeCryptoHandle slots. On a slot that is already zero,
    /// InvalidOperationException is thrown before Free is reached, so the slot is left as it was.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseMasterLicenseHandle(NativeCryptoHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocate for NativeCryptoHandle slots. It stores a Normal handle with a null Target, widened
    /// to 64 bits.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeCryptoHandle* AllocateMasterLicenseHandle(NativeCryptoHandle* handle) {
        nint address = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)handle = (long)address;
        return handle;
    }
    /// <summary>
    /// IIpmNewsEvents lookup over a ClrRecord51 slot, using the same read, convert and cast steps
    /// with the same zero-slot and null-Target outcomes.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsEvents GetIpmNewsEvents(NorveVia.UI.Clr.ClrRecord51* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the handle behind a ClrRecord51 slot, then clears the slot to zero.
    /// </summary>
    internal static unsafe void ReleaseIpmNewsHandle(NorveVia.UI.Clr.ClrRecord51* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IUcpAccountInfoChangedEvent lookup over a NativeThemeState slot. The result is null when the
    /// handle's Target is null.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IUcpAccountInfoChangedEvent GetUcpAccountInfoChangedEvent(NorveVia.UI.Clr.NativeThemeState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IUcpAccountInfoChangedEvent)gcHandle.Target;
    }
    /// <summary>
    /// Release for NativeThemeState slots: Free first, then zero, so the slot never keeps a freed
    /// handle value.
    /// </summary>
    internal static unsafe void ReleaseUcpAccountHandle(NorveVia.UI.Clr.NativeThemeState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Returns the native AccountProfileInfo pointer from an EkaStruct. Only the wrapper is checked
    /// for null; NativeValue itself is cast unchecked, so a zero there comes back as a null
    /// pointer.
    /// </summary>
    internal static unsafe bl.AccountProfileInfo* GetAccountProfileInfoNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (bl.AccountProfileInfo*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// IRequestTierStateChangedCallback lookup over a NativeDeviceHandle slot. It returns null
    /// between AllocateTierStateHandle and the first SetRequestTierStateChangedCallback.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierStateChangedCallback GetRequestTierStateChangedCallback(NativeDeviceHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierStateChangedCallback)gcHandle.Target;
    }
    /// <summary>
    /// Set for NativeDeviceHandle slots. Passing null clears the callback but keeps the handle
    /// allocated, so Get then returns null instead of throwing.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeDeviceHandle* SetRequestTierStateChangedCallback(NativeDeviceHandle* handle, NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierStateChangedCallback target) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Target = (object)target;
        return handle;
    }
    /// <summary>
    /// Release for NativeDeviceHandle slots. The zeroed slot makes any later lookup through it
    /// throw InvalidOperationException.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReleaseTierStateHandle(NativeDeviceHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocate for NativeDeviceHandle slots: a new null-target Normal handle, with its value
    /// written as a 64-bit long.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe NativeDeviceHandle* AllocateTierStateHandle(NativeDeviceHandle* handle) {
        nint address = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)handle = (long)address;
        return handle;
    }
    /// <summary>
    /// IExecuteFromUi lookup over a NativeFileHandle slot. The cast to the interface happens on
    /// each call, so whatever object was last set is what comes back.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IExecuteFromUi GetExecuteFromUi(NativeFileHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IExecuteFromUi)gcHandle.Target;
    }
    /// <summary>
    /// Set for NativeFileHandle slots. It updates the Target of the existing handle and leaves the
    /// slot bytes untouched.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeFileHandle* SetExecuteFromUi(NativeFileHandle* handle, NorveVia.Platform.NativeInterop.Eka.Bl.IExecuteFromUi target) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Target = (object)target;
        return handle;
    }
    /// <summary>
    /// Release for NativeFileHandle slots: Free, then zero, in that order.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReleaseExecuteFromUiHandle(NativeFileHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocate for NativeFileHandle slots. Each call creates a separate handle table entry and
    /// overwrites the slot with its value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe NativeFileHandle* AllocateExecuteFromUiHandle(NativeFileHandle* handle) {
        nint address = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)handle = (long)address;
        return handle;
    }
    /// <summary>
    /// IExecutionController lookup over a NativeMailHandle slot. Zero, null-Target and wrong-type
    /// slots behave as in GetTaskConfigurationModifier.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IExecutionController GetExecutionController(NativeMailHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IExecutionController)gcHandle.Target;
    }
    /// <summary>
    /// Set for NativeMailHandle slots. The handle value stays the same across repeated calls, and
    /// the returned pointer is the input.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeMailHandle* SetExecutionController(NativeMailHandle* handle, NorveVia.Platform.NativeInterop.Eka.Bl.IExecutionController target) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Target = (object)target;
        return handle;
    }
    /// <summary>
    /// Release for NativeMailHandle slots. The controller stops being rooted by this handle once
    /// Free runs.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReleaseExecutionControllerHandle(NativeMailHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocate for NativeMailHandle slots, starting the handle with a null Target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeMailHandle* AllocateExecutionControllerHandle(NativeMailHandle* handle) {
        nint address = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)handle = (long)address;
        return handle;
    }
    /// <summary>
    /// IKisUiControl lookup over a NativeIsolationHandle slot. A slot read before
    /// AllocateKisUiControlHandle has written it yields whatever bytes were there, and zero throws
    /// at the conversion.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IKisUiControl GetKisUiControl(NativeIsolationHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IKisUiControl)gcHandle.Target;
    }
    /// <summary>
    /// Set for NativeIsolationHandle slots. It roots the given IKisUiControl until
    /// ReleaseKisUiControlHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeIsolationHandle* SetKisUiControl(NativeIsolationHandle* handle, NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IKisUiControl target) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Target = (object)target;
        return handle;
    }
    /// <summary>
    /// Release for NativeIsolationHandle slots: it frees the handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReleaseKisUiControlHandle(NativeIsolationHandle* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocate for NativeIsolationHandle slots. It writes the new handle's value into the first
    /// eight bytes and returns the same pointer.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeIsolationHandle* AllocateKisUiControlHandle(NativeIsolationHandle* handle) {
        nint address = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)handle = (long)address;
        return handle;
    }
    /// <summary>
    /// Returns the native ShellLinkInfo pointer wrapped by an EkaStruct, rejecting a null wrapper
    /// with ArgumentException.
    /// </summary>
    internal static unsafe performance_tools.ShellLinkInfo* GetShellLinkInfoNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (performance_tools.ShellLinkInfo*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// TotalDuplicateFilesScanResult variant. The pointer type is imposed by the cast, not checked
    /// against the wrapper's contents.
    /// </summary>
    internal static unsafe performance_tools.TotalDuplicateFilesScanResult* GetTotalDuplicateFilesScanResultNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (performance_tools.TotalDuplicateFilesScanResult*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// ILargeFilesUpdateEvents lookup over a ClrRecord16 slot, through the same GCHandle round trip
    /// from the stored 64-bit value.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesUpdateEvents GetLargeFilesUpdateEvents(NorveVia.UI.Clr.ClrRecord16* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesUpdateEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for ClrRecord16 slots. A second call on the same slot throws, because the first call
    /// left it zero.
    /// </summary>
    internal static unsafe void ReleaseLargeFilesEventsHandle(NorveVia.UI.Clr.ClrRecord16* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// TotalLargeFilesScanResult variant of the null-checked pointer cast.
    /// </summary>
    internal static unsafe performance_tools.TotalLargeFilesScanResult* GetTotalLargeFilesScanResultNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (performance_tools.TotalLargeFilesScanResult*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// IWeakSettingsBlockingApplicationsMonitorEvents lookup over a NativeHoverState slot. A null
    /// Target gives null, and a zero slot throws InvalidOperationException.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IWeakSettingsBlockingApplicationsMonitorEvents GetWeakSettingsBlockingApplicationsMonitorEvents(NorveVia.UI.Clr.NativeHoverState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IWeakSettingsBlockingApplicationsMonitorEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for NativeHoverState slots: Free, then zero.
    /// </summary>
    internal static unsafe void ReleaseWeakSettingsBlockingHandle(NorveVia.UI.Clr.NativeHoverState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IOutdatedBlockingApplicationsMonitorEvents lookup over a NativeCaretState slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IOutdatedBlockingApplicationsMonitorEvents GetOutdatedBlockingApplicationsMonitorEvents(NorveVia.UI.Clr.NativeCaretState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IOutdatedBlockingApplicationsMonitorEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for NativeCaretState slots. The slot is cleared only after Free succeeds; if Free
    /// throws, the slot keeps its value.
    /// </summary>
    internal static unsafe void ReleaseOutdatedBlockingHandle(NorveVia.UI.Clr.NativeCaretState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IUnwantedBlockingApplicationsMonitorEvents lookup over a NativeSelectionState slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IUnwantedBlockingApplicationsMonitorEvents GetUnwantedBlockingApplicationsMonitorEvents(NorveVia.UI.Clr.NativeSelectionState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IUnwantedBlockingApplicationsMonitorEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for NativeSelectionState slots, leaving the slot at zero.
    /// </summary>
    internal static unsafe void ReleaseUnwantedBlockingHandle(NorveVia.UI.Clr.NativeSelectionState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IIgnoredProductRegistryEvents lookup over a NativeBrushState slot. The returned listener is
    /// the handle's Target, cast at run time.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductRegistryEvents GetIgnoredProductRegistryEvents(NorveVia.UI.Clr.NativeBrushState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductRegistryEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for NativeBrushState slots. It unroots the listener and zeroes the slot.
    /// </summary>
    internal static unsafe void ReleaseIgnoredProductHandle(NorveVia.UI.Clr.NativeBrushState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IgnoredProductInfo pointer from an EkaStruct. Null wrappers raise ArgumentException, and
    /// other wrappers are cast without inspection.
    /// </summary>
    internal static unsafe antimalware.unwanted_products.IgnoredProductInfo* GetIgnoredProductInfoNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (antimalware.unwanted_products.IgnoredProductInfo*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// IUnwantedProductRegistryEvents lookup over a NativePenState slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductRegistryEvents GetUnwantedProductRegistryEvents(NorveVia.UI.Clr.NativePenState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductRegistryEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for NativePenState slots: Free, then zero.
    /// </summary>
    internal static unsafe void ReleaseUnwantedProductHandle(NorveVia.UI.Clr.NativePenState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// UnwantedProductInformation pointer from an EkaStruct, with the same null check on the
    /// wrapper only.
    /// </summary>
    internal static unsafe antimalware.unwanted_products.UnwantedProductInformation* GetUnwantedProductInformationNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (antimalware.unwanted_products.UnwantedProductInformation*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// IKsdeInstallationStateEvents lookup over a ClrRecord05 slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationStateEvents GetKsdeInstallationStateEvents(NorveVia.UI.Clr.ClrRecord05* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationStateEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for ClrRecord05 slots. The slot reads zero afterwards, so the freed handle cannot be
    /// reached through it.
    /// </summary>
    internal static unsafe void ReleaseKsdeInstallationHandle(NorveVia.UI.Clr.ClrRecord05* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IKsdeDownloadEvents lookup over a ClrRecord04 slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeDownloadEvents GetKsdeDownloadEvents(NorveVia.UI.Clr.ClrRecord04* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeDownloadEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for ClrRecord04 slots: Free, then zero.
    /// </summary>
    internal static unsafe void ReleaseKsdeDownloadHandle(NorveVia.UI.Clr.ClrRecord04* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IKsdeFacadeConnectionEvents lookup over a ClrRecord08 slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeConnectionEvents GetKsdeFacadeConnectionEvents(NorveVia.UI.Clr.ClrRecord08* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeConnectionEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for ClrRecord08 slots, unrooting the stored listener.
    /// </summary>
    internal static unsafe void ReleaseKsdeFacadeConnectionHandle(NorveVia.UI.Clr.ClrRecord08* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Returns the VpnConectionState pointer behind an EkaStruct. Only a null wrapper is rejected.
    /// </summary>
    internal static unsafe ksde.interproduct_facade.VpnConectionState* GetVpnConnectionStateNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (ksde.interproduct_facade.VpnConectionState*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// RemainingTrafficInfo pointer from an EkaStruct, using the same null check and cast.
    /// </summary>
    internal static unsafe ksde.interproduct_facade.RemainingTrafficInfo* GetRemainingTrafficInfoNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (ksde.interproduct_facade.RemainingTrafficInfo*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// KsdeLicenseInfo pointer from an EkaStruct. The pointer refers to the memory behind
    /// NativeValue, not to a copy made here.
    /// </summary>
    internal static unsafe ksde.interproduct_facade.KsdeLicenseInfo* GetKsdeLicenseInfoNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (ksde.interproduct_facade.KsdeLicenseInfo*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// WiFiProtectionState pointer from an EkaStruct, with ArgumentException for a null wrapper.
    /// </summary>
    internal static unsafe ksde.interproduct_facade.WiFiProtectionState* GetWiFiProtectionStateNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (ksde.interproduct_facade.WiFiProtectionState*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// IWiFiProtectionStateEvents lookup over a ClrRecord11 slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEvents GetWiFiProtectionStateEvents(NorveVia.UI.Clr.ClrRecord11* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for ClrRecord11 slots: Free, then zero.
    /// </summary>
    internal static unsafe void ReleaseWiFiProtectionHandle(NorveVia.UI.Clr.ClrRecord11* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IKsdeVpnConnectionEvents lookup over a ClrRecord10 slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEvents GetKsdeVpnConnectionEvents(NorveVia.UI.Clr.ClrRecord10* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for ClrRecord10 slots. Later lookups on the slot throw InvalidOperationException.
    /// </summary>
    internal static unsafe void ReleaseKsdeVpnConnectionHandle(NorveVia.UI.Clr.ClrRecord10* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IKsdeLicenseEvents lookup over a ClrRecord09 slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEvents GetKsdeLicenseEvents(NorveVia.UI.Clr.ClrRecord09* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for ClrRecord09 slots, zeroing the slot after freeing its handle.
    /// </summary>
    internal static unsafe void ReleaseKsdeLicenseHandle(NorveVia.UI.Clr.ClrRecord09* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// RuleProcessingResult pointer from an EkaStruct. The null check covers the wrapper, not
    /// NativeValue.
    /// </summary>
    internal static unsafe bl.weak_settings.RuleProcessingResult* GetRuleProcessingResultNative(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (bl.weak_settings.RuleProcessingResult*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// IWeakSettingsPerUserFacadeEvents lookup over a NativeDragState slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsPerUserFacadeEvents GetWeakSettingsPerUserFacadeEvents(NorveVia.UI.Clr.NativeDragState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsPerUserFacadeEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for NativeDragState slots: Free, then zero.
    /// </summary>
    internal static unsafe void ReleaseWeakSettingsPerUserHandle(NorveVia.UI.Clr.NativeDragState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// IWeakSettingsScanStateEvents lookup over a NativeDropState slot. As with every lookup here,
    /// the slot's first eight bytes are taken as the handle value.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsScanStateEvents GetWeakSettingsScanStateEvents(NorveVia.UI.Clr.NativeDropState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsScanStateEvents)gcHandle.Target;
    }
    /// <summary>
    /// Release for NativeDropState slots. It frees the handle and leaves the slot at zero, so a
    /// repeated release throws at the conversion.
    /// </summary>
    internal static unsafe void ReleaseWeakSettingsScanStateHandle(NorveVia.UI.Clr.NativeDropState* handle) {
        nint address = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)address;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
}
