internal partial class Module1 {

/// <summary>
/// Gets the events object for a NativePressState. The first eight bytes of the struct are read as a
/// 64-bit GCHandle value, and the handle's Target is cast to the interface. If the slot holds 0,
/// GCHandle.FromIntPtr throws InvalidOperationException. A target of another type throws
/// InvalidCastException, and a null target returns null. The result stays valid only until the
/// handle is freed.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsAutoDetectionStateEvents GetWeakSettingsEvents(global::NorveVia.UI.Clr.NativePressState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsAutoDetectionStateEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Releases the GCHandle stored in the first eight bytes of a NativePressState. Once nothing else
/// references the events object, the garbage collector can reclaim it.
/// </summary>
internal static unsafe void FreeWeakSettingsEventsHandle(global::NorveVia.UI.Clr.NativePressState* value)
{
    // The handle value is read and freed before the slot is cleared. In the reverse order,
    // FromIntPtr would receive 0 and throw. Writing 0 afterwards means a later Get or Free on the
    // same struct throws in FromIntPtr instead of reaching a released handle.
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Reads back the scanner launcher bound to a NativeEventHandle. The slot is expected to be filled
/// by AllocInteractiveScannerLauncherHandle and given a target by SetInteractiveScannerLauncher.
/// Between those two calls the target is null, so this returns null.
/// </summary>
[global::System.Security.SecuritySafeCritical]
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.IInteractiveIncompatibleSoftwareScannerLauncher GetInteractiveScannerLauncher(global::NativeEventHandle* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Bl.IInteractiveIncompatibleSoftwareScannerLauncher)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Binds a launcher object to the handle already in the slot; no new handle is allocated. It
/// returns the pointer it was given, so calls can nest, e.g.
/// SetInteractiveScannerLauncher(AllocInteractiveScannerLauncherHandle(p), launcher).
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::NativeEventHandle* SetInteractiveScannerLauncher(global::NativeEventHandle* l, global::NorveVia.Platform.NativeInterop.Eka.Bl.IInteractiveIncompatibleSoftwareScannerLauncher value)
{
    // GCHandle is a struct, but its value only names a runtime table entry. This local copy and
    // the integer in native memory name the same entry, so the slot needs no rewrite after Target
    // changes.
    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(l)));
    // Replaces the previous target, which becomes collectable if nothing else holds it. Passing
    // null detaches the launcher and keeps the handle allocated. The call throws if the slot is 0.
    handle.Target = value;
    return l;
}

/// <summary>
/// Ends the lifecycle begun by AllocInteractiveScannerLauncherHandle: it frees the handle and
/// zeroes the slot. A second call on the same struct throws, because the slot then holds 0.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe void FreeInteractiveScannerLauncherHandle(global::NativeEventHandle* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Creates a strong (Normal) GCHandle with a null target and writes its integer form into the first
/// eight bytes of the NativeEventHandle. Whatever those bytes held before is overwritten without
/// being read or freed, so the struct is expected to carry no live handle yet. The handle, and any
/// target set later, stays reachable until FreeInteractiveScannerLauncherHandle runs.
/// </summary>
[global::System.Security.SecuritySafeCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::NativeEventHandle* AllocInteractiveScannerLauncherHandle(global::NativeEventHandle* value)
{
    *(long*)(value) = (long)global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
    // Returning the input pointer lets the allocation feed straight into
    // SetInteractiveScannerLauncher or a native call.
    return value;
}

/// <summary>
/// Uses the same read path as the launcher getter, for the controller callback kept in a
/// NativeRegistryHandle. After Alloc and before Set, the null target comes back as null.
/// </summary>
[global::System.Security.SecuritySafeCritical]
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareControllerCallback GetIncompatibleSoftwareCallback(global::NativeRegistryHandle* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareControllerCallback)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Assigns the controller callback to the existing handle in a NativeRegistryHandle and returns the
/// pointer unchanged for chaining.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::NativeRegistryHandle* SetIncompatibleSoftwareCallback(global::NativeRegistryHandle* l, global::NorveVia.Platform.NativeInterop.Eka.Bl.IIncompatibleSoftwareControllerCallback value)
{
    // The slot must already hold a handle from AllocIncompatibleSoftwareCallbackHandle. A zero
    // slot makes FromIntPtr throw before any assignment.
    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(l)));
    // The integer in native memory does not change; only the object it resolves to does. Any copy
    // of the struct carrying the same integer therefore sees the new callback on its next Get.
    handle.Target = value;
    return l;
}

/// <summary>
/// Frees the callback handle and writes 0, so the struct no longer names it. Get, Set and Free on
/// the struct then throw until AllocIncompatibleSoftwareCallbackHandle runs again.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe void FreeIncompatibleSoftwareCallbackHandle(global::NativeRegistryHandle* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Allocates an empty strong handle for the callback slot and stores it as a 64-bit value. A fresh
/// slot reads back null through GetIncompatibleSoftwareCallback until
/// SetIncompatibleSoftwareCallback supplies an object.
/// </summary>
[global::System.Security.SecuritySafeCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::NativeRegistryHandle* AllocIncompatibleSoftwareCallbackHandle(global::NativeRegistryHandle* value)
{
    *(long*)(value) = (long)global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
    return value;
}

/// <summary>
/// Reads the decrypt-image events object from a NativeScrollState slot. This type has no Alloc or
/// Set here, so the handle is created before this code sees it; here it is only read and freed.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Backup.IDecryptImageServiceEvents GetDecryptImageEvents(global::NorveVia.UI.Clr.NativeScrollState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Backup.IDecryptImageServiceEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Frees the decrypt-image events handle.
/// </summary>
internal static unsafe void FreeDecryptImageEventsHandle(global::NorveVia.UI.Clr.NativeScrollState* value)
{
    // Zeroing after Free makes a repeated release on the same struct throw instead of freeing a
    // stale value.
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Reads the backup tasks provider events from a NativeLabelState. The slot is always read as a
/// 64-bit integer whatever the process pointer size, so the struct's first eight bytes must hold
/// the handle value.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.IBackupTasksProviderEvents GetBackupTasksProviderEvents(global::NorveVia.UI.Clr.NativeLabelState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Bl.IBackupTasksProviderEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Frees and zeroes the handle read by GetBackupTasksProviderEvents; that getter throws on this
/// struct afterwards.
/// </summary>
internal static unsafe void FreeBackupTasksProviderHandle(global::NorveVia.UI.Clr.NativeLabelState* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Turns a managed EkaStruct wrapper into a typed pointer to a native hips_facade Settings. A null
/// wrapper raises ArgumentException. Otherwise NativeValue is reinterpreted as it is, so the caller
/// must pass a wrapper whose native value really is a Settings.
/// </summary>
internal static unsafe global::product_platform.hips_facade.Settings* GetHipsSettingsPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::product_platform.hips_facade.Settings*)(value.NativeValue);

/// <summary>
/// Gets the application control session callback from a NativeCookieHandle, with the same
/// null-target and zero-slot behaviour as the other callback getters.
/// </summary>
[global::System.Security.SecuritySafeCritical]
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSessionCallback GetAppControlSessionCallback(global::NativeCookieHandle* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSessionCallback)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Points the existing handle in a NativeCookieHandle at a new session callback and returns the
/// same pointer.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::NativeCookieHandle* SetAppControlSessionCallback(global::NativeCookieHandle* l, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSessionCallback value)
{
    // Rebuilds the GCHandle from the stored integer. Only Target is changed, so the bytes at l
    // stay as they are.
    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(l)));
    handle.Target = value;
    return l;
}

/// <summary>
/// Frees the session callback handle and zeroes the slot. This must come last in the Alloc, Set,
/// Get sequence, because each of those calls throws afterwards.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe void FreeAppControlSessionCallbackHandle(global::NativeCookieHandle* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Fills the NativeCookieHandle slot with a new strong handle whose target is null. Any earlier
/// value in the slot is overwritten without being freed.
/// </summary>
[global::System.Security.SecuritySafeCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::NativeCookieHandle* AllocAppControlSessionCallbackHandle(global::NativeCookieHandle* value)
{
    *(long*)(value) = (long)global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
    // Hands back the same pointer so it can be chained into SetAppControlSessionCallback.
    return value;
}

/// <summary>
/// Converts the wrapper to a hips_facade Rule pointer. Null wrappers throw ArgumentException; the
/// wrapped native value is cast without inspection.
/// </summary>
internal static unsafe global::product_platform.hips_facade.Rule* GetHipsRulePointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::product_platform.hips_facade.Rule*)(value.NativeValue);

/// <summary>
/// Same pattern for hips_facade Resource. The message text is the same in each of these pointer
/// getters, so the exception alone does not say which type was requested.
/// </summary>
internal static unsafe global::product_platform.hips_facade.Resource* GetHipsResourcePointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::product_platform.hips_facade.Resource*)(value.NativeValue);

/// <summary>
/// Gives a typed view of a hips_facade Application; the memory stays owned by the wrapper and is
/// not copied.
/// </summary>
internal static unsafe global::product_platform.hips_facade.Application* GetHipsApplicationPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::product_platform.hips_facade.Application*)(value.NativeValue);

/// <summary>
/// Casts the wrapper's native value to a SelfStartPermission pointer after the null check.
/// </summary>
internal static unsafe global::product_platform.hips_facade.SelfStartPermission* GetHipsSelfStartPermissionPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::product_platform.hips_facade.SelfStartPermission*)(value.NativeValue);

/// <summary>
/// Reads the open ports scanner events object from a NativeEditState. A zero slot throws; a null
/// target returns null.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IOpenPortsScannerEvents GetOpenPortsScanner(global::NorveVia.UI.Clr.NativeEditState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IOpenPortsScannerEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Releases the open ports scanner handle.
/// </summary>
internal static unsafe void FreeOpenPortsScannerHandle(global::NorveVia.UI.Clr.NativeEditState* value)
{
    // Frees first, then zeroes, so the slot never names a released handle.
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Gives a typed pointer to OpenPortsInfo. The cast does not look at NativeValue, so a wrapper
/// holding 0 yields a null pointer rather than an exception.
/// </summary>
internal static unsafe global::bl.home_device_protection.OpenPortsInfo* GetOpenPortsInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::bl.home_device_protection.OpenPortsInfo*)(value.NativeValue);

/// <summary>
/// Recovers the wireless weak-settings events object from the GCHandle held in a NativeComboState.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IWirelessWeakSettingsEvents GetWirelessWeakSettings(global::NorveVia.UI.Clr.NativeComboState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IWirelessWeakSettingsEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Frees the wireless weak-settings handle and zeroes the slot, so later reads through
/// GetWirelessWeakSettings throw.
/// </summary>
internal static unsafe void FreeWirelessWeakSettingsHandle(global::NorveVia.UI.Clr.NativeComboState* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Casts the wrapper to a WirelessNetworkWeakSettings pointer; only a null wrapper is rejected.
/// </summary>
internal static unsafe global::bl.home_device_protection.WirelessNetworkWeakSettings* GetWirelessNetworkWeakSettingsPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::bl.home_device_protection.WirelessNetworkWeakSettings*)(value.NativeValue);

/// <summary>
/// Reads the home device searcher events from a NativeDialogState through the handle in its first
/// eight bytes.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcherEvents GetHomeDeviceSearcher(global::NorveVia.UI.Clr.NativeDialogState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcherEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Releases that searcher handle; the zero written afterwards marks the struct as having no handle.
/// </summary>
internal static unsafe void FreeHomeDeviceSearcherHandle(global::NorveVia.UI.Clr.NativeDialogState* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Reads the home device registry events from a NativeDockState.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistryEvents GetHomeDeviceRegistry(global::NorveVia.UI.Clr.NativeDockState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistryEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Frees the registry events handle and clears the slot.
/// </summary>
internal static unsafe void FreeHomeDeviceRegistryHandle(global::NorveVia.UI.Clr.NativeDockState* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Typed access to UserProvidedDeviceInformation held by the wrapper; a null wrapper throws
/// ArgumentException.
/// </summary>
internal static unsafe global::bl.home_device_protection.UserProvidedDeviceInformation* GetUserProvidedDeviceInformationPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::bl.home_device_protection.UserProvidedDeviceInformation*)(value.NativeValue);

/// <summary>
/// Typed access to NetworkDescriptor, with the same null check and no check of the native value.
/// </summary>
internal static unsafe global::bl.home_device_protection.NetworkDescriptor* GetNetworkDescriptorPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::bl.home_device_protection.NetworkDescriptor*)(value.NativeValue);

/// <summary>
/// Gets the home network manager events from a NativeCaptionState.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManagerEvents GetHomeNetworkManager(global::NorveVia.UI.Clr.NativeCaptionState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManagerEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Frees the network manager handle; calling it again on the same struct throws because the slot is
/// 0.
/// </summary>
internal static unsafe void FreeHomeNetworkManagerHandle(global::NorveVia.UI.Clr.NativeCaptionState* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Casts to a NetworkConnectionState pointer after the null check.
/// </summary>
internal static unsafe global::bl.home_device_protection.NetworkConnectionState* GetNetworkConnectionStatePointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::bl.home_device_protection.NetworkConnectionState*)(value.NativeValue);

/// <summary>
/// Reads the extended update status events from a NativeFocusState.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IExtendedUpdateStatusEvents GetExtendedUpdateStatus(global::NorveVia.UI.Clr.NativeFocusState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IExtendedUpdateStatusEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Frees and zeroes the extended update status handle.
/// </summary>
internal static unsafe void FreeExtendedUpdateStatusHandle(global::NorveVia.UI.Clr.NativeFocusState* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Typed pointer to ExtendedUpdateStatusInfo; the pointer is valid only while the wrapper's native
/// memory lives.
/// </summary>
internal static unsafe global::bl.vulnerability_prevention.ExtendedUpdateStatusInfo* GetExtendedUpdateStatusInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::bl.vulnerability_prevention.ExtendedUpdateStatusInfo*)(value.NativeValue);

/// <summary>
/// Gets the outdated product registry events from a NativeWindowState.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IOutdatedProductRegistryEvents GetOutdatedProductRegistry(global::NorveVia.UI.Clr.NativeWindowState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IOutdatedProductRegistryEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Releases the outdated product registry handle.
/// </summary>
internal static unsafe void FreeOutdatedProductRegistryHandle(global::NorveVia.UI.Clr.NativeWindowState* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Gets the ignored update registry events from a NativeCursorState.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateRegistryEvents GetIgnoredUpdateRegistry(global::NorveVia.UI.Clr.NativeCursorState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateRegistryEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Frees the ignored update registry handle and writes 0 back.
/// </summary>
internal static unsafe void FreeIgnoredUpdateRegistryHandle(global::NorveVia.UI.Clr.NativeCursorState* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Typed pointer to IgnoredUpdateInfo; null wrappers are rejected.
/// </summary>
internal static unsafe global::antimalware.patch_management.IgnoredUpdateInfo* GetIgnoredUpdateInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::antimalware.patch_management.IgnoredUpdateInfo*)(value.NativeValue);

/// <summary>
/// Typed pointer to ProductUpdateStatusInfo.
/// </summary>
internal static unsafe global::antimalware.patch_management.ProductUpdateStatusInfo* GetProductUpdateStatusInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::antimalware.patch_management.ProductUpdateStatusInfo*)(value.NativeValue);

/// <summary>
/// Typed pointer to ProductUpdateInformation.
/// </summary>
internal static unsafe global::antimalware.patch_management.ProductUpdateInformation* GetProductUpdateInformationPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::antimalware.patch_management.ProductUpdateInformation*)(value.NativeValue);

/// <summary>
/// Reads the threat events object from a NativeSessionState.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Antimalware.IThreatEvents GetThreatEvents(global::NorveVia.UI.Clr.NativeSessionState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Antimalware.IThreatEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Frees the threat events handle and zeroes the slot.
/// </summary>
internal static unsafe void FreeThreatEventsHandle(global::NorveVia.UI.Clr.NativeSessionState* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Casts to an antimalware Statistics pointer after the null check.
/// </summary>
internal static unsafe global::antimalware.Statistics* GetStatisticsPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::antimalware.Statistics*)(value.NativeValue);

/// <summary>
/// Casts to AvPerformance.
/// </summary>
internal static unsafe global::antimalware.AvPerformance* GetAvPerformancePointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::antimalware.AvPerformance*)(value.NativeValue);

/// <summary>
/// Casts to AvStatistics.
/// </summary>
internal static unsafe global::antimalware.AvStatistics* GetAvStatisticsPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::antimalware.AvStatistics*)(value.NativeValue);

/// <summary>
/// Reads the file info callback from a NativeModuleHandle. It returns null between
/// AllocFileInfoCallbackHandle and SetFileInfoCallback.
/// </summary>
[global::System.Security.SecuritySafeCritical]
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.IFileInfoCallback GetFileInfoCallback(global::NativeModuleHandle* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.IFileInfoCallback)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Rebinds the file info callback on the existing handle and returns the pointer for chaining.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::NativeModuleHandle* SetFileInfoCallback(global::NativeModuleHandle* l, global::NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.IFileInfoCallback value)
{
    // Rebuilds the handle from the 64-bit slot; a zero slot throws here.
    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(l)));
    // The assignment goes to the runtime entry, not to native memory, so the stored integer stays
    // the same.
    handle.Target = value;
    return l;
}

/// <summary>
/// Frees the file info callback handle and clears the slot.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe void FreeFileInfoCallbackHandle(global::NativeModuleHandle* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Allocates a strong, empty handle for the file info callback and writes it over the slot's
/// current contents.
/// </summary>
[global::System.Security.SecuritySafeCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::NativeModuleHandle* AllocFileInfoCallbackHandle(global::NativeModuleHandle* value)
{
    *(long*)(value) = (long)global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
    return value;
}

/// <summary>
/// Reads the status event object from a ClrRecord12 slot.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusEvent GetKsnStatusEvent(global::NorveVia.UI.Clr.ClrRecord12* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusEvent)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Frees that status event handle and zeroes the slot.
/// </summary>
internal static unsafe void FreeKsnStatusEventHandle(global::NorveVia.UI.Clr.ClrRecord12* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Typed pointer to cloud_info Response_v1 from the wrapper; a null wrapper throws.
/// </summary>
internal static unsafe global::ksn.cloud_info.Response_v1* GetCloudInfoResponsePointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::ksn.cloud_info.Response_v1*)(value.NativeValue);

/// <summary>
/// Reads the cloud info handler from a NativeProcessHandle.
/// </summary>
[global::System.Security.SecuritySafeCritical]
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoHandler GetCloudInfoHandler(global::NativeProcessHandle* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoHandler)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Rebinds the cloud info handler; the returned pointer equals l.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::NativeProcessHandle* SetCloudInfoHandler(global::NativeProcessHandle* l, global::NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoHandler value)
{
    // Requires a slot filled by AllocCloudInfoHandlerHandle; a zero slot throws in FromIntPtr.
    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(l)));
    handle.Target = value;
    return l;
}

/// <summary>
/// Frees the cloud info handler handle and writes 0.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe void FreeCloudInfoHandlerHandle(global::NativeProcessHandle* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Allocates an empty strong handle for the cloud info handler. The slot's previous value is
/// overwritten without being freed.
/// </summary>
[global::System.Security.SecuritySafeCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::NativeProcessHandle* AllocCloudInfoHandlerHandle(global::NativeProcessHandle* value)
{
    *(long*)(value) = (long)global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
    return value;
}

/// <summary>
/// Typed pointer to ModuleKsnInfo.
/// </summary>
internal static unsafe global::app_ctrl.facade.product.ui.ModuleKsnInfo* GetModuleKsnInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::app_ctrl.facade.product.ui.ModuleKsnInfo*)(value.NativeValue);

/// <summary>
/// Reads the module info callback from a ModuleKsnInfoCallbackHandle.
/// </summary>
[global::System.Security.SecuritySafeCritical]
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleKsnInfoCallback GetModuleKsnInfoCallback(global::ModuleKsnInfoCallbackHandle* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleKsnInfoCallback)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Sets the module info callback target on the existing handle and returns the same pointer.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::ModuleKsnInfoCallbackHandle* SetModuleKsnInfoCallback(global::ModuleKsnInfoCallbackHandle* l, global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleKsnInfoCallback value)
{
    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(l)));
    handle.Target = value;
    return l;
}

/// <summary>
/// Frees the module info callback handle; later Get and Set calls on the struct throw.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe void FreeModuleKsnInfoCallbackHandle(global::ModuleKsnInfoCallbackHandle* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Allocates the module info callback handle with a null target. Pair it with
/// FreeModuleKsnInfoCallbackHandle, or the handle stays in the runtime table.
/// </summary>
[global::System.Security.SecuritySafeCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::ModuleKsnInfoCallbackHandle* AllocModuleKsnInfoCallbackHandle(global::ModuleKsnInfoCallbackHandle* value)
{
    *(long*)(value) = (long)global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
    return value;
}

/// <summary>
/// Typed pointer to ApplicationSecurityRating.
/// </summary>
internal static unsafe global::app_ctrl.facade.product.ui.ApplicationSecurityRating* GetApplicationSecurityRatingPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::app_ctrl.facade.product.ui.ApplicationSecurityRating*)(value.NativeValue);

/// <summary>
/// Reads the security rating callback from an AppSecurityRatingCallbackHandle.
/// </summary>
[global::System.Security.SecuritySafeCritical]
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingCallback GetAppSecurityRatingCallback(global::AppSecurityRatingCallbackHandle* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingCallback)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Rebinds the security rating callback in place and returns the pointer.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::AppSecurityRatingCallbackHandle* SetAppSecurityRatingCallback(global::AppSecurityRatingCallbackHandle* l, global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingCallback value)
{
    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(l)));
    handle.Target = value;
    return l;
}

/// <summary>
/// Frees the security rating callback handle and clears the slot.
/// </summary>
[global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe void FreeAppSecurityRatingCallbackHandle(global::AppSecurityRatingCallbackHandle* value)
{
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Creates the empty strong handle for the security rating callback, overwriting the slot's
/// previous contents.
/// </summary>
[global::System.Security.SecuritySafeCritical, global::System.Diagnostics.DebuggerStepThrough]
internal static unsafe global::AppSecurityRatingCallbackHandle* AllocAppSecurityRatingCallbackHandle(global::AppSecurityRatingCallbackHandle* value)
{
    *(long*)(value) = (long)global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
    return value;
}

/// <summary>
/// Typed pointer to ProcessesRTInfo.
/// </summary>
internal static unsafe global::app_ctrl.facade.product.ui.ProcessesRTInfo* GetProcessesRTInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::app_ctrl.facade.product.ui.ProcessesRTInfo*)(value.NativeValue);

/// <summary>
/// Typed pointer to ProcessInfo.
/// </summary>
internal static unsafe global::app_ctrl.facade.product.ui.ProcessInfo* GetProcessInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::app_ctrl.facade.product.ui.ProcessInfo*)(value.NativeValue);

/// <summary>
/// Typed pointer to SystemPerformanceInfo.
/// </summary>
internal static unsafe global::app_ctrl.facade.product.ui.SystemPerformanceInfo* GetSystemPerformanceInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::app_ctrl.facade.product.ui.SystemPerformanceInfo*)(value.NativeValue);

/// <summary>
/// Typed pointer to app_ctrl ModuleSignatureInfo.
/// </summary>
internal static unsafe global::app_ctrl.ModuleSignatureInfo* GetModuleSignatureInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::app_ctrl.ModuleSignatureInfo*)(value.NativeValue);

/// <summary>
/// Typed pointer to ModuleInfo.
/// </summary>
internal static unsafe global::app_ctrl.facade.product.ui.ModuleInfo* GetModuleInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::app_ctrl.facade.product.ui.ModuleInfo*)(value.NativeValue);

/// <summary>
/// Typed pointer to ApplicationInfo.
/// </summary>
internal static unsafe global::app_ctrl.facade.product.ui.ApplicationInfo* GetApplicationInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::app_ctrl.facade.product.ui.ApplicationInfo*)(value.NativeValue);

/// <summary>
/// Typed pointer to BasesInfo; the null check is the only validation.
/// </summary>
internal static unsafe global::bl.BasesInfo* GetBasesInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::bl.BasesInfo*)(value.NativeValue);

/// <summary>
/// Reads the storage manager events from a NativeCheckState slot.
/// </summary>
internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManagerEvents GetStorageManagerEvents(global::NorveVia.UI.Clr.NativeCheckState* value) =>
    (global::NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManagerEvents)global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Target;

/// <summary>
/// Frees the storage manager events handle.
/// </summary>
internal static unsafe void FreeStorageManagerEventsHandle(global::NorveVia.UI.Clr.NativeCheckState* value)
{
    // Zeroing after Free makes a second release on this struct throw instead of touching a freed
    // handle.
    global::System.Runtime.InteropServices.GCHandle.FromIntPtr((global::System.IntPtr)(*(long*)(value))).Free();
    *(long*)(value) = 0L;
}

/// <summary>
/// Typed pointer to backup StorageSize; a null wrapper raises ArgumentException.
/// </summary>
internal static unsafe global::backup.StorageSize* GetStorageSizePointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value) =>
    value is null ? throw new global::System.ArgumentException("failed: value != nullptr") : (global::backup.StorageSize*)(value.NativeValue);
}
