internal partial class Module1
{
    /// <summary>
    /// Releases the GCHandle whose IntPtr value is kept in the first eight bytes of a
    /// NativeBlurState block, then writes zero over those bytes. The block must already hold a
    /// value produced by GCHandle.ToIntPtr. Any other nonzero value makes FromIntPtr or Free fail,
    /// or act on an unrelated handle.
    /// </summary>
    internal static unsafe void FreeUcpScenarioHandle(NorveVia.UI.Clr.NativeBlurState* handle)
    {
        // Only the leading 64 bits of the struct are read, whatever the struct's real layout. On a
        // 32-bit process, a stored value outside the Int32 range makes the IntPtr constructor
        // throw OverflowException.
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        // FromIntPtr throws InvalidOperationException when the slot is zero. A block that this
        // method has already freed and cleared therefore fails loudly on a second call instead of
        // being freed twice.
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        // Free returns the runtime's handle-table entry, so the referenced sink can be collected
        // once nothing else roots it. The zero written afterwards is what lets the FromIntPtr
        // check above catch a repeated free.
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Returns the rejected-scenario sink rooted by the GCHandle in a NativeGridState block. A null
    /// target comes back as null. A referent of another type raises InvalidCastException at the
    /// cast.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpScenarioRejectedEvents GetUcpScenarioRejectedEvents(NorveVia.UI.Clr.NativeGridState* handle)
    {
        // The slot is read fresh on every call, so the result always reflects the handle value
        // currently stored in the block.
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        // Reading Target leaves the handle allocated. Callers may fetch the sink any number of
        // times, but the block still needs one FreeUcpScenarioRejectedHandle call to release it.
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpScenarioRejectedEvents)gcHandle.Target;
    }
    /// <summary>
    /// Same release sequence as FreeUcpScenarioHandle, but typed for NativeGridState blocks. Once
    /// it returns, GetUcpScenarioRejectedEvents on the same block throws, because the slot then
    /// reads zero.
    /// </summary>
    internal static unsafe void FreeUcpScenarioRejectedHandle(NorveVia.UI.Clr.NativeGridState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Fetches the revoked-events sink from a NativeTreeState block. It differs from
    /// GetUcpScenarioRejectedEvents only in the pointer type it accepts and the interface it casts
    /// to.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpHybridActivationScenarioRevokedEvents GetUcpHybridActivationScenarioRevokedEvents(NorveVia.UI.Clr.NativeTreeState* handle)
    {
        // The distinct pointer types keep a tree-state block from being passed where a grid-state
        // block is expected. At runtime, though, every one of these helpers reads the same leading
        // eight bytes.
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpHybridActivationScenarioRevokedEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the tree-state handle. For example, a slot holding 4660 is turned into IntPtr 4660,
    /// that handle is freed, and the slot becomes 0, so a later Get or Free on the block throws
    /// instead of reusing 4660.
    /// </summary>
    internal static unsafe void FreeUcpHybridActivationScenarioRevokedHandle(NorveVia.UI.Clr.NativeTreeState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Converts a managed EkaStruct wrapper into a typed UcpHybridActivationData pointer by casting
    /// its NativeValue. The cast does not check the struct type, so the caller must pass a wrapper
    /// that really carries this struct.
    /// </summary>
    internal static unsafe bl.activation.UcpHybridActivationData* ToUcpHybridActivationDataPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        // A null wrapper is rejected with ArgumentException, never turned into a null pointer.
        // Native callees therefore never get a null struct pointer from this helper. The check
        // covers only the wrapper, not whether NativeValue itself is zero.
        if ((value != null))
        {
            return (bl.activation.UcpHybridActivationData*)value.NativeValue;
        }
        // The message restates the condition that failed. The exception carries no parameter name,
        // so stack traces are the way to tell which To...Pointer helper threw.
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Same null-guarded cast as ToUcpHybridActivationDataPointer, producing a tray
    /// SerializableSubMenuContent pointer.
    /// </summary>
    internal static unsafe ui.tray.SerializableSubMenuContent* ToSerializableSubMenuContentPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if ((value != null))
        {
            return (ui.tray.SerializableSubMenuContent*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// First of the full lifecycle groups, on NativeAccessNotifyHandle blocks.
    /// AllocAccessNotifyHandle creates an empty handle, SetAccessNotifyEvents installs the sink,
    /// this getter reads it back, and FreeAccessNotifyEventsHandle releases it.
    /// SecuritySafeCritical lets security-transparent callers invoke this getter.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEvents GetAccessNotifyEvents(NativeAccessNotifyHandle* handle)
    {
        // Between AllocAccessNotifyHandle and SetAccessNotifyEvents the handle's target is null,
        // so this getter returns null during that window.
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEvents)gcHandle.Target;
    }
    /// <summary>
    /// Replaces the referent of the existing handle instead of allocating a new one. The IntPtr
    /// value stored in the block stays the same, so native code that copied it still resolves to
    /// the new sink. Calling this before AllocAccessNotifyHandle meets a zero slot and throws
    /// InvalidOperationException.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe NativeAccessNotifyHandle* SetAccessNotifyEvents(NativeAccessNotifyHandle* handle, NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEvents target)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        // Assigning Target moves the strong root to the new sink, so the previous sink is no
        // longer kept alive by this handle. Passing null is allowed and leaves the handle
        // allocated but empty.
        gcHandle.Target = target;
        // Returns the same pointer it received so calls can be chained, for example
        // SetAccessNotifyEvents(AllocAccessNotifyHandle(p), sink).
        return handle;
    }
    /// <summary>
    /// Final step of the access-notify group. DebuggerStepThrough makes debuggers step over this
    /// body. Afterwards the block holds zero and can be refilled by AllocAccessNotifyHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeAccessNotifyEventsHandle(NativeAccessNotifyHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Stores a new strong GCHandle with a null target in the block's first eight bytes.
    /// Alloc(null) is legal and yields a handle whose Target can be set later. ToInt64 widens the
    /// value so the same 64-bit write serves 32-bit and 64-bit processes. Any previous value is
    /// overwritten without being freed, so the slot should be zero or already released.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NativeAccessNotifyHandle* AllocAccessNotifyHandle(NativeAccessNotifyHandle* handle)
    {
        *(long*)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        // Hands back the input pointer so the result can be passed straight to
        // SetAccessNotifyEvents.
        return handle;
    }
    /// <summary>
    /// Getter of the NativeUpdateHandle group, which follows the same Alloc, Set, Get, Free order
    /// as the access-notify group. It returns null until SetSecureInputCallback has stored a
    /// callback.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ISecureInputCallback GetSecureInputCallback(NativeUpdateHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.ISecureInputCallback)gcHandle.Target;
    }
    /// <summary>
    /// Installs the secure-input callback into the handle made by AllocSecureInputCallbackHandle.
    /// The attributes are listed in a different order from SetAccessNotifyEvents, which does not
    /// change their effect.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe NativeUpdateHandle* SetSecureInputCallback(NativeUpdateHandle* handle, NorveVia.Platform.NativeInterop.Eka.Bl.ISecureInputCallback target)
    {
        // A zero slot, meaning one never allocated or already freed, makes FromIntPtr throw here
        // before Target is touched.
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Target = target;
        return handle;
    }
    /// <summary>
    /// Releases the secure-input handle. After this neither Get nor Set may be used on the block
    /// until AllocSecureInputCallbackHandle runs again.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeSecureInputCallbackHandle(NativeUpdateHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocation step for NativeUpdateHandle blocks. The expected order is Alloc, then Set with
    /// the callback, then any number of Gets, then Free exactly once.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NativeUpdateHandle* AllocSecureInputCallbackHandle(NativeUpdateHandle* handle)
    {
        *(long*)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return handle;
    }
    /// <summary>
    /// Reads the crypto-manager events sink from a NativeTabState block. The block must already
    /// contain a value from GCHandle.ToIntPtr when this runs.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager.ICryptoManagerEvents GetCryptoManagerEvents(NorveVia.UI.Clr.NativeTabState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager.ICryptoManagerEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the tab-state handle and zeroes it. A repeated call on the same block throws from
    /// FromIntPtr rather than freeing whatever handle might later reuse that value.
    /// </summary>
    internal static unsafe void FreeCryptoManagerHandle(NorveVia.UI.Clr.NativeTabState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Typed view of a CryptoDiskSettings struct for passing to native calls. Like the other
    /// To...Pointer helpers, it rejects only a null wrapper.
    /// </summary>
    internal static unsafe bl.crypto_manager.CryptoDiskSettings* ToCryptoDiskSettingsPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if ((value != null))
        {
            return (bl.crypto_manager.CryptoDiskSettings*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Null-guarded cast to an AppCtrlSettings pointer. It has the same contract as
    /// ToCryptoDiskSettingsPointer.
    /// </summary>
    internal static unsafe product.facade.tray.AppCtrlSettings* ToAppCtrlSettingsPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if ((value != null))
        {
            return (product.facade.tray.AppCtrlSettings*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Null-guarded cast to a ProductInformation pointer. The pointer is as valid as the wrapper's
    /// NativeValue at the time of the call.
    /// </summary>
    internal static unsafe product.facade.tray.ProductInformation* ToProductInformationPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if ((value != null))
        {
            return (product.facade.tray.ProductInformation*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Reads the protection-score sink from a NativeBoundsState block. A target of the wrong
    /// interface raises InvalidCastException here, not at the point where the handle was filled.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.IProtectionScoreEvents GetProtectionScoreEvents(NorveVia.UI.Clr.NativeBoundsState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.IProtectionScoreEvents)gcHandle.Target;
    }
    /// <summary>
    /// Releases the bounds-state handle. Pair it with exactly one earlier fill of the slot.
    /// </summary>
    internal static unsafe void FreeProtectionScoreHandle(NorveVia.UI.Clr.NativeBoundsState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Reads the MSP-install-finished sink from a NativeBadgeState block through the slot's
    /// GCHandle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IMspInstallFinishedEvents GetMspInstallFinishedEvents(NorveVia.UI.Clr.NativeBadgeState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IMspInstallFinishedEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the badge-state handle and clears the slot, which marks the block as holding no
    /// handle.
    /// </summary>
    internal static unsafe void FreeMspInstallFinishedHandle(NorveVia.UI.Clr.NativeBadgeState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Getter of the NativeBackupHandle group for the filtering-parameters callback. It returns
    /// null between AllocFilteringParamsUpdateHandle and SetFilteringParamsUpdateCallback.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ipm.IFilteringParamsUpdateCallback GetFilteringParamsUpdateCallback(NativeBackupHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Ipm.IFilteringParamsUpdateCallback)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the backup-handle GCHandle to the given callback. The stored IntPtr value is
    /// unchanged, so the slot stays valid for native holders.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe NativeBackupHandle* SetFilteringParamsUpdateCallback(NativeBackupHandle* handle, NorveVia.Platform.NativeInterop.Eka.Ipm.IFilteringParamsUpdateCallback target)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Target = target;
        return handle;
    }
    /// <summary>
    /// Frees the filtering-parameters handle. Calling it before any Alloc, or twice, meets a zero
    /// slot and throws InvalidOperationException.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeFilteringParamsUpdateHandle(NativeBackupHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Creates the empty handle for NativeBackupHandle blocks and writes its widened IntPtr value
    /// into the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NativeBackupHandle* AllocFilteringParamsUpdateHandle(NativeBackupHandle* handle)
    {
        *(long*)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return handle;
    }
    /// <summary>
    /// Reads the browser-plugins-info sink from a NativeProgressState block.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IBrowserPluginsInfoEvents GetBrowserPluginsInfoEvents(NorveVia.UI.Clr.NativeProgressState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IBrowserPluginsInfoEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the progress-state handle and writes zero so later lookups fail instead of resolving a
    /// released handle.
    /// </summary>
    internal static unsafe void FreeBrowserPluginsInfoHandle(NorveVia.UI.Clr.NativeProgressState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Getter of the NativeLicenseHandle group for the UIS token provider callback. It follows the
    /// same four-step lifecycle as the access-notify group.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IUisTokenProviderCallback GetUisTokenProviderCallback(NativeLicenseHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IUisTokenProviderCallback)gcHandle.Target;
    }
    /// <summary>
    /// Installs the token provider into the license-handle GCHandle. Because the handle is strong,
    /// the provider stays reachable until it is replaced or the handle is freed.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe NativeLicenseHandle* SetUisTokenProviderCallback(NativeLicenseHandle* handle, NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IUisTokenProviderCallback target)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Target = target;
        return handle;
    }
    /// <summary>
    /// Releases the token-provider handle and clears the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeUisTokenProviderHandle(NativeLicenseHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates the null-target handle for a NativeLicenseHandle block. Calling it twice without a
    /// Free in between overwrites the first handle's value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NativeLicenseHandle* AllocUisTokenProviderHandle(NativeLicenseHandle* handle)
    {
        *(long*)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return handle;
    }
    /// <summary>
    /// Reads the XMPP client events sink from a NativeLayoutState block.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IXmppClientEvents GetXmppClientEvents(NorveVia.UI.Clr.NativeLayoutState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IXmppClientEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the layout-state handle. The zero written afterwards makes GetXmppClientEvents throw
    /// on this block from then on.
    /// </summary>
    internal static unsafe void FreeXmppClientHandle(NorveVia.UI.Clr.NativeLayoutState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Reads the product-name events sink from a ClrRecord40 block, using only its first eight
    /// bytes as the handle value.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IProductNameEvents GetProductNameEvents(NorveVia.UI.Clr.ClrRecord40* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IProductNameEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the ClrRecord40 handle and zeroes the slot. The rest of the record is left untouched.
    /// </summary>
    internal static unsafe void FreeProductNameHandle(NorveVia.UI.Clr.ClrRecord40* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Reads the account-based license change sink from a NativeCursorCache block.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseAccountBasedChangeEvent GetLicenseAccountBasedChangeEvent(NorveVia.UI.Clr.NativeCursorCache* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseAccountBasedChangeEvent)gcHandle.Target;
    }
    /// <summary>
    /// Frees the cursor-cache handle and clears its slot.
    /// </summary>
    internal static unsafe void FreeLicenseAccountBasedChangeHandle(NorveVia.UI.Clr.NativeCursorCache* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Reads the activity-report events sink from a NativeClipState block.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IActivityReportEvents GetActivityReportEvents(NorveVia.UI.Clr.NativeClipState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IActivityReportEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the clip-state handle. The referenced sink becomes collectible unless other references
    /// remain.
    /// </summary>
    internal static unsafe void FreeActivityReportHandle(NorveVia.UI.Clr.NativeClipState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Null-guarded cast to a RebrandingConfiguration pointer for native use.
    /// </summary>
    internal static unsafe bl.RebrandingConfiguration* ToRebrandingConfigurationPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if ((value != null))
        {
            return (bl.RebrandingConfiguration*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Reads the startup-scenario-manager sink from a NativeSkinState block.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioManagerEvents GetStartupScenarioManagerEvents(NorveVia.UI.Clr.NativeSkinState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioManagerEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the skin-state handle and zeroes the slot so the block reads as empty.
    /// </summary>
    internal static unsafe void FreeStartupScenarioManagerHandle(NorveVia.UI.Clr.NativeSkinState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Reads the product-state-changed sink from a NativeOverlayState block.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IProductStateChangedEvents GetProductStateChangedEvents(NorveVia.UI.Clr.NativeOverlayState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IProductStateChangedEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the overlay-state handle. It has the same double-free behaviour as the other Free
    /// helpers: a second call throws from FromIntPtr.
    /// </summary>
    internal static unsafe void FreeProductStateChangedHandle(NorveVia.UI.Clr.NativeOverlayState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Null-guarded cast to a bl_mock ResolverMetadata pointer. The namespace differs, but the
    /// contract is identical to the other To...Pointer helpers.
    /// </summary>
    internal static unsafe bl_mock.ResolverMetadata* ToResolverMetadataPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if ((value != null))
        {
            return (bl_mock.ResolverMetadata*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Getter of the NativeProfileHandle group for the trial-availability callback. It returns null
    /// until SetTrialAvailabilityCallback has run.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ITrialAvailabilityCallback GetTrialAvailabilityCallback(NativeProfileHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ITrialAvailabilityCallback)gcHandle.Target;
    }
    /// <summary>
    /// Stores the trial-availability callback in the profile handle without changing the handle
    /// value kept in the block.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe NativeProfileHandle* SetTrialAvailabilityCallback(NativeProfileHandle* handle, NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ITrialAvailabilityCallback target)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Target = target;
        return handle;
    }
    /// <summary>
    /// Releases the trial-availability handle. After this the block must be re-allocated before Set
    /// or Get.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeTrialAvailabilityHandle(NativeProfileHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates the empty handle for a NativeProfileHandle block and returns the pointer for
    /// chaining into the setter.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NativeProfileHandle* AllocTrialAvailabilityHandle(NativeProfileHandle* handle)
    {
        *(long*)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return handle;
    }
    /// <summary>
    /// Getter of the NativeTaskHandle group for the activation-state-changed callback.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback GetActivationStateChangedCallback(NativeTaskHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the task-handle GCHandle. A native caller reading the slot afterwards reaches the
    /// new callback through the same handle value.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe NativeTaskHandle* SetActivationStateChangedCallback(NativeTaskHandle* handle, NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback target)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Target = target;
        return handle;
    }
    /// <summary>
    /// Frees the activation-state-changed handle and zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeActivationStateChangedHandle(NativeTaskHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Creates the null-target handle for a NativeTaskHandle block. The slot should be zero
    /// beforehand so no live handle is overwritten.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NativeTaskHandle* AllocActivationStateChangedHandle(NativeTaskHandle* handle)
    {
        *(long*)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return handle;
    }
    /// <summary>
    /// Null-guarded cast to a CheckInfo pointer.
    /// </summary>
    internal static unsafe bl.CheckInfo* ToCheckInfoPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if ((value != null))
        {
            return (bl.CheckInfo*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Null-guarded cast to a product_platform TraceSettings pointer.
    /// </summary>
    internal static unsafe product_platform.TraceSettings* ToTraceSettingsPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if ((value != null))
        {
            return (product_platform.TraceSettings*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Reads the update-completed-successfully sink from a ClrRecord36 block.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IUpdateCompletedSuccessfullyEvents GetUpdateCompletedSuccessfullyEvents(NorveVia.UI.Clr.ClrRecord36* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IUpdateCompletedSuccessfullyEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the ClrRecord36 handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeUpdateCompletedSuccessfullyHandle(NorveVia.UI.Clr.ClrRecord36* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Reads the MDR blob-state sink from a ClrRecord18 block.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr.IMdrBlobStateEvents GetMdrBlobStateEvents(NorveVia.UI.Clr.ClrRecord18* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr.IMdrBlobStateEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the ClrRecord18 handle. Later Get calls on the block throw because the slot is zero.
    /// </summary>
    internal static unsafe void FreeMdrBlobStateHandle(NorveVia.UI.Clr.ClrRecord18* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Null-guarded cast to an MDR BlobInfo pointer.
    /// </summary>
    internal static unsafe product.component.mdr.BlobInfo* ToBlobInfoPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if ((value != null))
        {
            return (product.component.mdr.BlobInfo*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Getter of the NativeThreadHandle group for the action-request resolver queue callback. It
    /// returns null until the setter has run.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueueCallback GetActionRequestResolverQueueCallback(NativeThreadHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueueCallback)gcHandle.Target;
    }
    /// <summary>
    /// Installs the queue callback into the thread-handle GCHandle and returns the same pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe NativeThreadHandle* SetActionRequestResolverQueueCallback(NativeThreadHandle* handle, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueueCallback target)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Target = target;
        return handle;
    }
    /// <summary>
    /// Frees the queue-callback handle and zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeActionRequestResolverQueueHandle(NativeThreadHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates the empty handle for a NativeThreadHandle block.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NativeThreadHandle* AllocActionRequestResolverQueueHandle(NativeThreadHandle* handle)
    {
        *(long*)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return handle;
    }
    /// <summary>
    /// Getter of the NativeUserHandle group for the action-request resolver itself. It is distinct
    /// from the queue-callback group above, with a separate block type and handle.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolver GetActionRequestResolver(NativeUserHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolver)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the user-handle GCHandle to the resolver. Null clears the referent while keeping
    /// the handle allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe NativeUserHandle* SetActionRequestResolver(NativeUserHandle* handle, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolver target)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Target = target;
        return handle;
    }
    /// <summary>
    /// Frees the resolver handle. Free must come after the last Get, because Get on a zeroed slot
    /// throws.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeActionRequestResolverHandle(NativeUserHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates the null-target handle for a NativeUserHandle block.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NativeUserHandle* AllocActionRequestResolverHandle(NativeUserHandle* handle)
    {
        *(long*)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return handle;
    }
    /// <summary>
    /// Reads the side-by-side protection sink from a NativeSideBySideState block.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionEvents GetSideBySideProtectionEvents(NorveVia.UI.Clr.NativeSideBySideState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionEvents)gcHandle.Target;
    }
    /// <summary>
    /// Frees the side-by-side handle and clears its slot.
    /// </summary>
    internal static unsafe void FreeSideBySideProtectionHandle(NorveVia.UI.Clr.NativeSideBySideState* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Getter of the NativeWindowHandle group for an ICancellable target, with the same lifecycle
    /// as the other Alloc/Set/Get/Free groups.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ICancellable GetCancellable(NativeWindowHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.ICancellable)gcHandle.Target;
    }
    /// <summary>
    /// Stores the cancellable object in the window-handle GCHandle, keeping it alive until it is
    /// replaced or freed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe NativeWindowHandle* SetCancellable(NativeWindowHandle* handle, NorveVia.Platform.NativeInterop.Eka.ICancellable target)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Target = target;
        return handle;
    }
    /// <summary>
    /// Frees the cancellable handle and zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeCancellableHandle(NativeWindowHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates the empty handle for a NativeWindowHandle block.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NativeWindowHandle* AllocCancellableHandle(NativeWindowHandle* handle)
    {
        *(long*)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return handle;
    }
    /// <summary>
    /// Null-guarded cast to a PerformanceMonitorServiceSettings pointer.
    /// </summary>
    internal static unsafe product.performance.PerformanceMonitorServiceSettings* ToPerformanceMonitorServiceSettingsPointer(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if ((value != null))
        {
            return (product.performance.PerformanceMonitorServiceSettings*)value.NativeValue;
        }
        throw new System.ArgumentException("failed: value != nullptr");
    }
    /// <summary>
    /// Getter of the NativeUpdaterHandle group for the aggregated-settings modifier.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedSettingsModifier GetAggregatedSettingsModifier(NativeUpdaterHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedSettingsModifier)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the updater-handle GCHandle to the modifier.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe NativeUpdaterHandle* SetAggregatedSettingsModifier(NativeUpdaterHandle* handle, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedSettingsModifier target)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Target = target;
        return handle;
    }
    /// <summary>
    /// Frees the aggregated-settings-modifier handle and clears the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeAggregatedSettingsModifierHandle(NativeUpdaterHandle* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates the null-target handle for a NativeUpdaterHandle block.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe NativeUpdaterHandle* AllocAggregatedSettingsModifierHandle(NativeUpdaterHandle* handle)
    {
        *(long*)handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return handle;
    }
    /// <summary>
    /// Reads the simplified-mode events sink from a ClrRecord30 block. A zero slot throws
    /// InvalidOperationException, and a target of another type throws InvalidCastException.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ISimplifiedModeEvents GetSimplifiedModeEvents(NorveVia.UI.Clr.ClrRecord30* handle)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle;
        gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        return (NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ISimplifiedModeEvents)gcHandle.Target;
    }
}
