/*
 * Maps native struct pointers and native callback slots to managed objects for the UI layer. The
 * ToNative helpers take a managed EkaStruct wrapper and reinterpret its NativeValue as a typed
 * native struct pointer, throwing ArgumentException when the wrapper is null. The root helpers
 * treat each opaque slot type as a four-byte cell that holds a GCHandle value. Alloc creates a
 * handle with no target and writes it into the cell, Set attaches the managed interface
 * implementation, Get reads the handle back and casts its target, and Free releases the handle and
 * zeroes the cell. Calls on one cell must run in the order Alloc, Set, any number of Get, then
 * exactly one Free; slot kinds that have only Get and Free here need a cell that already holds a
 * live handle.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

using EkaStruct = NorveVia.Platform.NativeInterop.Details.EkaStruct;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.Backup;

namespace NorveVia.UI.Clr
{
    internal partial class Module1
    {
        /// <summary>
        /// Reinterprets the wrapper's NativeValue as a pointer to the account profile struct. The
        /// cast checks neither type nor layout, so the wrapper must really hold that struct. A null
        /// wrapper throws rather than producing a null pointer. A non-null wrapper is returned as
        /// is, even when its NativeValue is zero.
        /// </summary>
        internal unsafe static bl.AccountProfileInfo* ToNativeAccountProfileInfo(EkaStruct value)
        {
            if (value != null)
            {
                return (bl.AccountProfileInfo*)value.NativeValue;
            }

            // The message states the condition that failed, in the same wording that every
            // ToNative helper in this class uses.
            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Returns the tier-state callback that the cell's handle points to. For example, if Alloc
        /// stored handle value 0x1A2B in the cell, this method reads 0x1A2B, rebuilds the same
        /// GCHandle and returns whatever Set attached. Between Alloc and Set the target is null, so
        /// the result is null. A target of another type throws InvalidCastException.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static IRequestTierStateChangedCallback GetRequestTierStateChangedCallback(aza* root)
        {
            // The cell stores the handle as a 32-bit int, and this widens it back to the
            // native-sized value that a GCHandle can be rebuilt from.
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            // A cell that Free has left at 0 converts to IntPtr.Zero, and turning that into a
            // GCHandle throws InvalidOperationException, so Get must never run after Free on the
            // same cell.
            handle = (GCHandle)address;
            // This is a plain reference cast, so the returned object is the same instance that Set
            // stored, not a copy.
            return (IRequestTierStateChangedCallback)(handle.Target);
        }

        /// <summary>
        /// Changes the target of the existing handle instead of allocating a new one, so the value
        /// native code holds in the cell stays valid. The previous target is dropped and can be
        /// collected. The method returns root so that a call can be nested in another expression.
        /// DebuggerStepThrough makes the debugger step over this helper.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static aza* SetRequestTierStateChangedCallback(aza* root, IRequestTierStateChangedCallback target)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            // A Normal GCHandle keeps its target reachable, so the managed callback stays alive
            // while native code holds nothing but the cell.
            handle.Target = target;
            return root;
        }

        /// <summary>
        /// Releases the handle and clears the cell. A second Free on the same cell would read 0 and
        /// throw while converting it, so Free must run exactly once per Alloc.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeRequestTierStateChangedCallbackRoot(aza* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            // Once freed, the handle value is no longer valid. Zeroing the cell on the next line
            // marks it empty for any later reader.
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Allocates a handle with a null target and stores its value in the cell, so Set must run
        /// before Get can return a callback. Calling Alloc twice on one cell overwrites the first
        /// handle value, and that handle can no longer be freed through this cell.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal unsafe static aza* AllocRequestTierStateChangedCallbackRoot(aza* root)
        {
            nint address;
            // Alloc with a single argument creates a Normal handle. Its target may be replaced
            // later through the Target setter, which a pinned handle on a null object would not
            // need.
            address = (IntPtr)GCHandle.Alloc(null);
            *(int*)root = (int)address;
            // Returning the same pointer lets the caller hand the freshly initialized cell
            // straight on to native code.
            return root;
        }

        /// <summary>
        /// Uses the same cell layout as the tier-state callback and casts the handle's target to
        /// the UI execution interface. The result is null until SetExecuteFromUi has run, and the
        /// call throws if the cell is 0.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static IExecuteFromUi GetExecuteFromUi(azd* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IExecuteFromUi)(handle.Target);
        }

        /// <summary>
        /// Puts the executor on the existing handle and leaves the cell's contents unchanged, so
        /// native code that already holds the cell sees the new target on its next Get.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static azd* SetExecuteFromUi(azd* root, IExecuteFromUi target)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Target = target;
            return root;
        }

        /// <summary>
        /// Frees the executor handle and writes 0 into the cell; this must be the last call on that
        /// cell.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeExecuteFromUiRoot(azd* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Creates an empty handle for the executor cell. Each call needs exactly one matching
        /// FreeExecuteFromUiRoot, or the handle stays allocated and keeps its target alive.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal unsafe static azd* AllocExecuteFromUiRoot(azd* root)
        {
            nint address;
            address = (IntPtr)GCHandle.Alloc(null);
            *(int*)root = (int)address;
            return root;
        }

        /// <summary>
        /// Returns the execution controller held by the cell's handle. A zeroed cell throws, and a
        /// handle whose target has not been set returns null.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static IExecutionController GetExecutionController(aze* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IExecutionController)(handle.Target);
        }

        /// <summary>
        /// Attaches the execution controller to the cell's existing handle and returns root
        /// unchanged.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static aze* SetExecutionController(aze* root, IExecutionController target)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Target = target;
            return root;
        }

        /// <summary>
        /// Ends the lifetime of the controller cell by freeing the handle and zeroing the cell,
        /// after which only AllocExecutionControllerRoot can reuse it.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeExecutionControllerRoot(aze* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Starts the controller cell's lifetime with a targetless Normal handle, which
        /// SetExecutionController fills in.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal unsafe static aze* AllocExecutionControllerRoot(aze* root)
        {
            nint address;
            address = (IntPtr)GCHandle.Alloc(null);
            *(int*)root = (int)address;
            return root;
        }

        /// <summary>
        /// Reads the UI control object back from the cell's handle. The cast throws
        /// InvalidCastException if the handle was set to an object that does not implement the
        /// interface.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static IKisUiControl GetKisUiControl(azf* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IKisUiControl)(handle.Target);
        }

        /// <summary>
        /// Replaces the UI control target without touching the cell, so the handle value given to
        /// native code stays stable.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static azf* SetKisUiControl(azf* root, IKisUiControl target)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Target = target;
            return root;
        }

        /// <summary>
        /// Frees the UI control handle and zeroes the cell, which releases the last reference this
        /// class holds to the control.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeKisUiControlRoot(azf* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Allocates the UI control handle with a null target; until SetKisUiControl runs,
        /// GetKisUiControl returns null.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal unsafe static azf* AllocKisUiControlRoot(azf* root)
        {
            nint address;
            address = (IntPtr)GCHandle.Alloc(null);
            *(int*)root = (int)address;
            return root;
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the shell link struct, with the same null-wrapper
        /// exception as the other ToNative helpers.
        /// </summary>
        internal unsafe static performance_tools.ShellLinkInfo* ToNativeShellLinkInfo(EkaStruct value)
        {
            if (value != null)
            {
                return (performance_tools.ShellLinkInfo*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the duplicate-files scan result struct, with no
        /// check that the wrapper holds that struct.
        /// </summary>
        internal unsafe static performance_tools.TotalDuplicateFilesScanResult* ToNativeTotalDuplicateFilesScanResult(EkaStruct value)
        {
            if (value != null)
            {
                return (performance_tools.TotalDuplicateFilesScanResult*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Returns the large-files event sink from a cell that must already contain a live handle;
        /// this class has no Alloc or Set for this slot kind.
        /// </summary>
        internal unsafe static ILargeFilesUpdateEvents GetLargeFilesUpdateEvents(azj* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (ILargeFilesUpdateEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the large-files event handle and zeroes its cell; calling it again on the same
        /// cell would throw while converting 0.
        /// </summary>
        internal unsafe static void FreeLargeFilesUpdateEventsRoot(azj* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the large-files scan result struct and throws for
        /// a null wrapper.
        /// </summary>
        internal unsafe static performance_tools.TotalLargeFilesScanResult* ToNativeTotalLargeFilesScanResult(EkaStruct value)
        {
            if (value != null)
            {
                return (performance_tools.TotalLargeFilesScanResult*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Casts the target of the cell's handle to the weak-settings blocking-applications event
        /// interface; the result is null if the handle has no target.
        /// </summary>
        internal unsafe static IWeakSettingsBlockingApplicationsMonitorEvents GetWeakSettingsBlockingApplicationsMonitorEvents(azk* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IWeakSettingsBlockingApplicationsMonitorEvents)(handle.Target);
        }

        /// <summary>
        /// Releases the weak-settings monitor handle and clears the cell so that it reads as empty
        /// afterwards.
        /// </summary>
        internal unsafe static void FreeWeakSettingsBlockingApplicationsMonitorEventsRoot(azk* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Reads the outdated-applications monitor sink from the cell in the same way as the other
        /// event getters.
        /// </summary>
        internal unsafe static IOutdatedBlockingApplicationsMonitorEvents GetOutdatedBlockingApplicationsMonitorEvents(azl* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IOutdatedBlockingApplicationsMonitorEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the outdated-applications monitor handle; after this call the cell is 0 and must
        /// not be passed to the getter.
        /// </summary>
        internal unsafe static void FreeOutdatedBlockingApplicationsMonitorEventsRoot(azl* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Returns the unwanted-applications monitor sink from the cell's handle, or null if the
        /// handle has no target.
        /// </summary>
        internal unsafe static IUnwantedBlockingApplicationsMonitorEvents GetUnwantedBlockingApplicationsMonitorEvents(azm* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IUnwantedBlockingApplicationsMonitorEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the unwanted-applications monitor handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeUnwantedBlockingApplicationsMonitorEventsRoot(azm* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Returns the ignored-product registry event sink that the cell's handle holds.
        /// </summary>
        internal unsafe static IIgnoredProductRegistryEvents GetIgnoredProductRegistryEvents(azo* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IIgnoredProductRegistryEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the ignored-product registry handle and zeroes its cell; this must happen once per
        /// handle.
        /// </summary>
        internal unsafe static void FreeIgnoredProductRegistryEventsRoot(azo* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the ignored product struct and throws for a null
        /// wrapper.
        /// </summary>
        internal unsafe static antimalware.unwanted_products.IgnoredProductInfo* ToNativeIgnoredProductInfo(EkaStruct value)
        {
            if (value != null)
            {
                return (antimalware.unwanted_products.IgnoredProductInfo*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Returns the unwanted-product registry event sink from the cell's handle.
        /// </summary>
        internal unsafe static IUnwantedProductRegistryEvents GetUnwantedProductRegistryEvents(azr* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IUnwantedProductRegistryEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the unwanted-product registry handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeUnwantedProductRegistryEventsRoot(azr* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the unwanted product information struct.
        /// </summary>
        internal unsafe static antimalware.unwanted_products.UnwantedProductInformation* ToNativeUnwantedProductInformation(EkaStruct value)
        {
            if (value != null)
            {
                return (antimalware.unwanted_products.UnwantedProductInformation*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Returns the installation-state event sink; the cell must still hold the value of an
        /// unfreed handle.
        /// </summary>
        internal unsafe static IKsdeInstallationStateEvents GetKsdeInstallationStateEvents(azu* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IKsdeInstallationStateEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the installation-state handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeKsdeInstallationStateEventsRoot(azu* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Returns the download event sink held by the cell's handle.
        /// </summary>
        internal unsafe static IKsdeDownloadEvents GetKsdeDownloadEvents(azv* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IKsdeDownloadEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the download event handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeKsdeDownloadEventsRoot(azv* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Returns the facade connection event sink held by the cell's handle.
        /// </summary>
        internal unsafe static IKsdeFacadeConnectionEvents GetKsdeFacadeConnectionEvents(azw* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IKsdeFacadeConnectionEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the facade connection handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeKsdeFacadeConnectionEventsRoot(azw* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the VPN connection state struct; the type name is
        /// used exactly as declared.
        /// </summary>
        internal unsafe static ksde.interproduct_facade.VpnConectionState* ToNativeVpnConectionState(EkaStruct value)
        {
            if (value != null)
            {
                return (ksde.interproduct_facade.VpnConectionState*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the remaining traffic struct and throws for a null
        /// wrapper.
        /// </summary>
        internal unsafe static ksde.interproduct_facade.RemainingTrafficInfo* ToNativeRemainingTrafficInfo(EkaStruct value)
        {
            if (value != null)
            {
                return (ksde.interproduct_facade.RemainingTrafficInfo*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the license info struct.
        /// </summary>
        internal unsafe static ksde.interproduct_facade.KsdeLicenseInfo* ToNativeKsdeLicenseInfo(EkaStruct value)
        {
            if (value != null)
            {
                return (ksde.interproduct_facade.KsdeLicenseInfo*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the Wi-Fi protection state struct.
        /// </summary>
        internal unsafe static ksde.interproduct_facade.WiFiProtectionState* ToNativeWiFiProtectionState(EkaStruct value)
        {
            if (value != null)
            {
                return (ksde.interproduct_facade.WiFiProtectionState*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Returns the Wi-Fi protection event sink from the cell's handle.
        /// </summary>
        internal unsafe static IWiFiProtectionStateEvents GetWiFiProtectionStateEvents(bac* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IWiFiProtectionStateEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the Wi-Fi protection handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeWiFiProtectionStateEventsRoot(bac* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Returns the VPN connection event sink from the cell's handle.
        /// </summary>
        internal unsafe static IKsdeVpnConnectionEvents GetKsdeVpnConnectionEvents(bad* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IKsdeVpnConnectionEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the VPN connection handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeKsdeVpnConnectionEventsRoot(bad* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Returns the license event sink from the cell's handle.
        /// </summary>
        internal unsafe static IKsdeLicenseEvents GetKsdeLicenseEvents(bae* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IKsdeLicenseEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the license event handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeKsdeLicenseEventsRoot(bae* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the weak-settings rule processing result struct.
        /// </summary>
        internal unsafe static bl.weak_settings.RuleProcessingResult* ToNativeRuleProcessingResult(EkaStruct value)
        {
            if (value != null)
            {
                return (bl.weak_settings.RuleProcessingResult*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Returns the per-user weak-settings facade event sink from the cell's handle.
        /// </summary>
        internal unsafe static IWeakSettingsPerUserFacadeEvents GetWeakSettingsPerUserFacadeEvents(bah* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IWeakSettingsPerUserFacadeEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the per-user facade handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeWeakSettingsPerUserFacadeEventsRoot(bah* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Returns the weak-settings scan-state event sink from the cell's handle.
        /// </summary>
        internal unsafe static IWeakSettingsScanStateEvents GetWeakSettingsScanStateEvents(bai* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IWeakSettingsScanStateEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the scan-state handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeWeakSettingsScanStateEventsRoot(bai* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Returns the auto-detection event sink from the cell's handle.
        /// </summary>
        internal unsafe static IWeakSettingsAutoDetectionStateEvents GetWeakSettingsAutoDetectionStateEvents(baj* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IWeakSettingsAutoDetectionStateEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the auto-detection handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeWeakSettingsAutoDetectionStateEventsRoot(baj* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Returns the scanner launcher held by the cell's handle; the result is null before
        /// SetInteractiveIncompatibleSoftwareScannerLauncher runs.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static IInteractiveIncompatibleSoftwareScannerLauncher GetInteractiveIncompatibleSoftwareScannerLauncher(bam* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IInteractiveIncompatibleSoftwareScannerLauncher)(handle.Target);
        }

        /// <summary>
        /// Attaches the launcher to the existing handle and leaves the cell's value unchanged.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static bam* SetInteractiveIncompatibleSoftwareScannerLauncher(bam* root, IInteractiveIncompatibleSoftwareScannerLauncher target)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Target = target;
            return root;
        }

        /// <summary>
        /// Frees the launcher handle and zeroes the cell, which ends the cell's lifetime.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeInteractiveIncompatibleSoftwareScannerLauncherRoot(bam* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Allocates a targetless handle for the launcher cell and writes its value into the cell.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal unsafe static bam* AllocInteractiveIncompatibleSoftwareScannerLauncherRoot(bam* root)
        {
            nint address;
            address = (IntPtr)GCHandle.Alloc(null);
            *(int*)root = (int)address;
            return root;
        }

        /// <summary>
        /// Returns the incompatible-software controller callback held by the cell's handle.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static IIncompatibleSoftwareControllerCallback GetIncompatibleSoftwareControllerCallback(bao* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IIncompatibleSoftwareControllerCallback)(handle.Target);
        }

        /// <summary>
        /// Replaces the controller callback target; the old target is no longer kept alive by this
        /// handle.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static bao* SetIncompatibleSoftwareControllerCallback(bao* root, IIncompatibleSoftwareControllerCallback target)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Target = target;
            return root;
        }

        /// <summary>
        /// Frees the controller callback handle and zeroes the cell.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeIncompatibleSoftwareControllerCallbackRoot(bao* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Allocates an empty handle for the controller callback cell, which Set must fill in
        /// before Get is used.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal unsafe static bao* AllocIncompatibleSoftwareControllerCallbackRoot(bao* root)
        {
            nint address;
            address = (IntPtr)GCHandle.Alloc(null);
            *(int*)root = (int)address;
            return root;
        }

        /// <summary>
        /// Returns the decrypt-image service event sink from the cell's handle.
        /// </summary>
        internal unsafe static IDecryptImageServiceEvents GetDecryptImageServiceEvents(bap* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IDecryptImageServiceEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the decrypt-image service handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeDecryptImageServiceEventsRoot(bap* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Returns the backup task provider event sink from the cell's handle.
        /// </summary>
        internal unsafe static IBackupTasksProviderEvents GetBackupTasksProviderEvents(baq* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IBackupTasksProviderEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the backup task provider handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeBackupTasksProviderEventsRoot(baq* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the facade Settings struct.
        /// </summary>
        internal unsafe static product_platform.hips_facade.Settings* ToNativeHipsSettings(EkaStruct value)
        {
            if (value != null)
            {
                return (product_platform.hips_facade.Settings*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Returns the application control session callback; the cell must hold a handle created by
        /// AllocApplicationControlSessionCallbackRoot.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static IApplicationControlSessionCallback GetApplicationControlSessionCallback(bat* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IApplicationControlSessionCallback)(handle.Target);
        }

        /// <summary>
        /// Attaches the session callback to the cell's existing handle and returns root.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static bat* SetApplicationControlSessionCallback(bat* root, IApplicationControlSessionCallback target)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Target = target;
            return root;
        }

        /// <summary>
        /// Frees the session callback handle and zeroes the cell.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeApplicationControlSessionCallbackRoot(bat* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Allocates a targetless handle for the session callback cell.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal unsafe static bat* AllocApplicationControlSessionCallbackRoot(bat* root)
        {
            nint address;
            address = (IntPtr)GCHandle.Alloc(null);
            *(int*)root = (int)address;
            return root;
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the facade Rule struct.
        /// </summary>
        internal unsafe static product_platform.hips_facade.Rule* ToNativeHipsRule(EkaStruct value)
        {
            if (value != null)
            {
                return (product_platform.hips_facade.Rule*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the facade Resource struct.
        /// </summary>
        internal unsafe static product_platform.hips_facade.Resource* ToNativeHipsResource(EkaStruct value)
        {
            if (value != null)
            {
                return (product_platform.hips_facade.Resource*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the facade Application struct.
        /// </summary>
        internal unsafe static product_platform.hips_facade.Application* ToNativeHipsApplication(EkaStruct value)
        {
            if (value != null)
            {
                return (product_platform.hips_facade.Application*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the self-start permission struct.
        /// </summary>
        internal unsafe static product_platform.hips_facade.SelfStartPermission* ToNativeSelfStartPermission(EkaStruct value)
        {
            if (value != null)
            {
                return (product_platform.hips_facade.SelfStartPermission*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Returns the open-ports scanner event sink from the cell's handle.
        /// </summary>
        internal unsafe static IOpenPortsScannerEvents GetOpenPortsScannerEvents(bav* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IOpenPortsScannerEvents)(handle.Target);
        }

        /// <summary>
        /// Frees the open-ports scanner handle and zeroes the cell.
        /// </summary>
        internal unsafe static void FreeOpenPortsScannerEventsRoot(bav* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            handle.Free();
            *(int*)root = 0;
        }

        /// <summary>
        /// Casts the wrapper's native pointer to the open ports info struct and throws for a null
        /// wrapper.
        /// </summary>
        internal unsafe static bl.home_device_protection.OpenPortsInfo* ToNativeOpenPortsInfo(EkaStruct value)
        {
            if (value != null)
            {
                return (bl.home_device_protection.OpenPortsInfo*)value.NativeValue;
            }

            throw new ArgumentException("failed: value != nullptr");
        }

        /// <summary>
        /// Returns the wireless weak-settings event sink from the cell's handle, or null if the
        /// handle has no target.
        /// </summary>
        internal unsafe static IWirelessWeakSettingsEvents GetWirelessWeakSettingsEvents(baw* root)
        {
            nint address = new IntPtr(*(int*)root);
            GCHandle handle;
            handle = (GCHandle)address;
            return (IWirelessWeakSettingsEvents)(handle.Target);
        }
    }
}
