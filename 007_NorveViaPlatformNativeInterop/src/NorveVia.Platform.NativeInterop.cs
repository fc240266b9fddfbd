/*
 * Connects native callback stubs to managed event-handler objects. Each stub keeps a slot 8 bytes
 * past its start. The void methods that take an object read a GCHandle from that slot and replace
 * its Target with the new handler. The int methods pass the slot's address to a per-stub lookup
 * helper and call the matching handler method on the object it returns. They turn the outcome into
 * a status code: 0 when the handler returns true, 1 when it returns false or no object is found,
 * and -2147483534 after an exception. That exception first goes to
 * NativeInteropExceptionPolicy.ProcessExceptionInEventHandler. Native arguments that are lists,
 * structures, names or enums are converted by helper methods before the handler sees them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Resources;
using System.ServiceProcess;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;
using NorveVia.Utils;
using NorveVia.UI.Clr;
using eka.result_code;

internal partial class Module1
{
    /// <summary>
    /// Native entry point for packet-rule changes on the application-control session stub. The
    /// changes pointer is turned by tjo into a managed list of FirewallPacketRuleChange before
    /// OnPacketRulesChanged runs.
    /// </summary>
    unsafe internal static int qko(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.ApplicationControlSessionCallbackStub* l, eka.types.awe* changes)
    {
        // The address 8 bytes into the stub is the slot that the setter methods read their handle
        // from. qxv receives that address typed as bat*, and its result is the handler object, or
        // null.
        var @object = qxv((bat*)((nint)l + 8));
        if (@object == null)
        {
            // With no handler the call reports 1. A handler returning false also gives 1, so the
            // native caller cannot tell the two cases apart from the code alone.
            return 1;
        }

        bool res;
        // The list is built before the try block. An exception raised while converting changes is
        // therefore outside the catch below and leaves this method instead of reaching the
        // exception policy.
        System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.FirewallPacketRuleChange> __marshal_changes = tjo(changes);
        try
        {
            res = @object.OnPacketRulesChanged(__marshal_changes);
            // true maps to 0 and false maps to 1. For example, a handler that returns false after
            // seeing the changes yields 1.
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            // The exception is handed to the shared policy delegate and not rethrown, so control
            // falls through to the failure code below. If the delegate itself throws, that
            // exception leaves the method.
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        // Reached only from the catch, because every path through the try returns. -2147483534 is
        // the fixed code every callback here uses for a handler that threw.
        return -2147483534;
    }

    /// <summary>
    /// The int result arrives unchanged and goes straight to OnSettingsApplied. With no conversion
    /// step, everything after the lookup sits inside the try.
    /// </summary>
    unsafe internal static int qkp(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.ApplicationControlSessionCallbackStub* l, int result)
    {
        var @object = qxv((bat*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnSettingsApplied(result);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the backup-tasks events stub to a new managed handler. No handle is allocated or
    /// freed here: the handle already stored in the stub is reused and only its target changes.
    /// </summary>
    unsafe internal static void qks(NorveVia.Platform.NativeInterop.Eka.Bl.BackupTasksProviderEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.IBackupTasksProviderEvents @object)
    {
        // Reads a 32-bit int at offset 8, widens it to IntPtr and converts it to a GCHandle. The
        // slot must hold a handle that is still allocated, because setting Target on a freed or
        // uninitialised handle throws InvalidOperationException.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        // GCHandle is a struct, so this local is a copy. Target still writes to the runtime's
        // handle entry, so anything holding the same handle value sees the new object.
        handle.Target = @object;
    }

    /// <summary>
    /// Called when a backup task is created. taskName is converted by pja, and OnBackupTaskCreated
    /// receives the converted value.
    /// </summary>
    unsafe internal static int qkt(NorveVia.Platform.NativeInterop.Eka.Bl.BackupTasksProviderEventsStub* l, eka.types.ei* taskName)
    {
        var @object = qxs((baq*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            // Unlike the list conversions in qko and qlr, pja runs inside the try. A failure while
            // converting the name is caught and yields -2147483534 rather than leaving the method.
            var taskName_ = pja(taskName);
            res = @object.OnBackupTaskCreated(taskName_);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Same shape as qkt but for deletion. Both hand the same slot address to qxs, so creation and
    /// deletion events resolve their handler the same way.
    /// </summary>
    unsafe internal static int qku(NorveVia.Platform.NativeInterop.Eka.Bl.BackupTasksProviderEventsStub* l, eka.types.ei* taskName)
    {
        var @object = qxs((baq*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            var taskName_ = pja(taskName);
            res = @object.OnBackupTaskDeleted(taskName_);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the decrypt-image events stub by giving the handle in its slot a new
    /// IDecryptImageServiceEvents target. qky and qkz then look the handler up from that slot
    /// through qxq.
    /// </summary>
    unsafe internal static void qkx(NorveVia.Platform.NativeInterop.Eka.Backup.DecryptImageServiceEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Backup.IDecryptImageServiceEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// percent is forwarded unchanged as a uint with no range check here. Any value the native side
    /// sends, including one above 100, reaches OnProgress.
    /// </summary>
    unsafe internal static int qky(NorveVia.Platform.NativeInterop.Eka.Backup.DecryptImageServiceEventsStub* l, uint percent)
    {
        var @object = qxq((bap*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnProgress(percent);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Final notification for the decrypt operation, with status passed as a signed int. The 0 or 1
    /// returned reflects only the handler's bool, not the value of status.
    /// </summary>
    unsafe internal static int qkz(NorveVia.Platform.NativeInterop.Eka.Backup.DecryptImageServiceEventsStub* l, int status)
    {
        var @object = qxq((bap*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnFinished(status);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the auto-detection state stub. Its callback qlj resolves the handler through qxg
    /// using the same slot at offset 8.
    /// </summary>
    unsafe internal static void qli(NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.WeakSettingsAutoDetectionStateEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsAutoDetectionStateEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// MarshalAs U1 means the native side passes the flag as a single byte, read as false for 0 and
    /// true for any other value.
    /// </summary>
    unsafe internal static int qlj(NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.WeakSettingsAutoDetectionStateEventsStub* l, [MarshalAs(UnmanagedType.U1)] bool isEnabled)
    {
        var @object = qxg((baj*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnWeakSettingsAutoDetectionStateChanged(isEnabled);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    unsafe internal static void qlm(NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.WeakSettingsScanStateEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsScanStateEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// newState arrives as the native enum eka.ask and is mapped by sgy inside the try. A mapping
    /// failure is therefore caught like a handler exception.
    /// </summary>
    unsafe internal static int qln(NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.WeakSettingsScanStateEventsStub* l, eka.ask newState)
    {
        var @object = qxe((bai*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnWeakSettingsScanStateChanged(sgy(newState));
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the per-user weak-settings stub. Its callback qlr finds the handler through qxc.
    /// </summary>
    unsafe internal static void qlq(NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.WeakSettingsPerUserFacadeEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsPerUserFacadeEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// weakSettings points at a native collection that tjp turns into a list of WeakSettingInfo for
    /// OnWeakSettingsChanged.
    /// </summary>
    unsafe internal static int qlr(NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.WeakSettingsPerUserFacadeEventsStub* l, eka.types.asm* weakSettings)
    {
        var @object = qxc((bah*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        bool res;
        // As in qko, the conversion runs before the try, outside its catch. Only exceptions from
        // OnWeakSettingsChanged itself go to the exception policy.
        System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.WeakSettingInfo> __marshal_weakSettings = tjp(weakSettings);
        try
        {
            res = @object.OnWeakSettingsChanged(__marshal_weakSettings);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the license events stub. Its callback qlv finds the handler through qwz.
    /// </summary>
    unsafe internal static void qlu(NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeLicenseEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// License-change events carry no payload: only the stub pointer arrives. The handler is found
    /// from the slot at offset 8, and its bool becomes the status.
    /// </summary>
    unsafe internal static int qlv(NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeLicenseEventsStub* l)
    {
        var @object = qwz((bae*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnKsdeLicenseChanged();
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the VPN connection events stub. Its callback qlz finds the handler through qwx.
    /// </summary>
    unsafe internal static void qly(NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeVpnConnectionEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// state is a pointer to a native connection-state structure. shc converts it inside the try,
    /// so a failed conversion yields -2147483534.
    /// </summary>
    unsafe internal static int qlz(NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeVpnConnectionEventsStub* l, ksde.interproduct_facade.VpnConectionState* state)
    {
        var @object = qwx((bad*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnConnectionStateChanged(shc(state));
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the Wi-Fi protection stub. Its callback qmd finds the handler through qwv.
    /// </summary>
    unsafe internal static void qmc(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionStateEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// shd converts the native state structure inside the try before OnStateChanged sees it,
    /// matching the VPN callback above.
    /// </summary>
    unsafe internal static int qmd(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionStateEventsStub* l, ksde.interproduct_facade.WiFiProtectionState* state)
    {
        var @object = qwv((bac*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnStateChanged(shd(state));
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the facade connection stub. Its callback qmi finds the handler through qwp.
    /// </summary>
    unsafe internal static void qmg(NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeFacadeConnectionEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeConnectionEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// Disconnect notification with no arguments. Unlike the license stub, it resolves its handler
    /// through qwp with the azw slot type.
    /// </summary>
    unsafe internal static int qmi(NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeFacadeConnectionEventsStub* l)
    {
        var @object = qwp((azw*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnFacadeDisconnected();
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the download events stub. Its callback qmm finds the handler through qwn.
    /// </summary>
    unsafe internal static void qml(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KsdeDownloadEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeDownloadEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// dl, total and eta are forwarded unchanged to ProgressChanged. Nothing here checks that dl is
    /// at most total or that total is nonzero, so any percentage arithmetic falls to the handler.
    /// </summary>
    unsafe internal static int qmm(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KsdeDownloadEventsStub* l, ulong dl, ulong total, uint eta)
    {
        var @object = qwn((azv*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.ProgressChanged(dl, total, eta);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the installation-state stub. Its callback qmq finds the handler through qwl.
    /// </summary>
    unsafe internal static void qmp(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KsdeInstallationStateEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationStateEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// state is the native enum eka.asq, mapped by shj before InstallationStateChanged sees it.
    /// </summary>
    unsafe internal static int qmq(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KsdeInstallationStateEventsStub* l, eka.asq state)
    {
        var @object = qwl((azu*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.InstallationStateChanged(shj(state));
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the unwanted-product registry stub. Its three callbacks, qmu, qmv and qmw, all
    /// resolve the handler through qwi.
    /// </summary>
    unsafe internal static void qmt(NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UnwantedProductRegistryEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductRegistryEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// For an added product, productId passes as is, while status is converted by rxc into an
    /// UnwantedProductStatus inside the try before the call.
    /// </summary>
    unsafe internal static int qmu(NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UnwantedProductRegistryEventsStub* l, UInt32 productId, eka.amy status)
    {
        var @object = qwi((azr*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UnwantedProductStatus __marshal_status;
            __marshal_status = rxc(status);
            res = @object.OnProductAdded(productId, __marshal_status);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// change points at a native status-change structure. shn converts it into the managed value
    /// passed to OnProductStatusChange.
    /// </summary>
    unsafe internal static int qmv(NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UnwantedProductRegistryEventsStub* l, antimalware.unwanted_products.UnwantedProductStatusChange* change)
    {
        var @object = qwi((azr*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnProductStatusChange(shn(change));
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Removal carries only the id, so there is no conversion step and the handler's bool is the
    /// sole input to the status.
    /// </summary>
    unsafe internal static int qmw(NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.UnwantedProductRegistryEventsStub* l, UInt32 productId)
    {
        var @object = qwi((azr*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnProductRemoved(productId);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the ignored-product registry stub. Its callbacks qna and qnb find the handler
    /// through qwf.
    /// </summary>
    unsafe internal static void qmz(NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IgnoredProductRegistryEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductRegistryEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// The ignored-product registry has its own stub and lookup. Its OnProductAdded takes only
    /// productId with no status, unlike qmu.
    /// </summary>
    unsafe internal static int qna(NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IgnoredProductRegistryEventsStub* l, UInt32 productId)
    {
        var @object = qwf((azo*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnProductAdded(productId);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Mirrors qna for removal, calling OnProductRemoved with the same id-only argument.
    /// </summary>
    unsafe internal static int qnb(NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IgnoredProductRegistryEventsStub* l, UInt32 productId)
    {
        var @object = qwf((azo*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res;
            res = @object.OnProductRemoved(productId);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the unwanted blocking-applications monitor stub. Its callback qnf finds the handler
    /// through qwd.
    /// </summary>
    unsafe internal static void qne(NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.UnwantedBlockingApplicationsMonitorEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IUnwantedBlockingApplicationsMonitorEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// product is passed unchanged alongside the list. tjq builds the BlockingApplicationInfo list
    /// before the try, so a conversion exception is outside the catch.
    /// </summary>
    unsafe internal static int qnf(NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.UnwantedBlockingApplicationsMonitorEventsStub* l, UInt32 product, eka.types.ass* applications)
    {
        var @object = qwd((azm*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        bool res;
        System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.BlockingApplicationInfo> __marshal_applications = tjq(applications);
        try
        {
            res = @object.OnBlockingApplicationsChanged(product, __marshal_applications);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    unsafe internal static void qni(NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.OutdatedBlockingApplicationsMonitorEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IOutdatedBlockingApplicationsMonitorEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }

    /// <summary>
    /// Same conversion and call as qnf, but for the outdated-applications monitor stub, found
    /// through qwb. Both monitors feed OnBlockingApplicationsChanged with the same product-and-list
    /// pair.
    /// </summary>
    unsafe internal static int qnj(NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.OutdatedBlockingApplicationsMonitorEventsStub* l, UInt32 product, eka.types.ass* applications)
    {
        var @object = qwb((azl*)((nint)l + 8));
        if (@object == null)
        {
            return 1;
        }

        bool res;
        System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.BlockingApplicationInfo> __marshal_applications = tjq(applications);
        try
        {
            res = @object.OnBlockingApplicationsChanged(product, __marshal_applications);
            return (res ? 0 : 1);
        }
        catch (System.Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Rebinds the weak-settings blocking-applications monitor stub by replacing the target of the
    /// handle in its slot, as the other setters do.
    /// </summary>
    unsafe internal static void qnm(NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.WeakSettingsBlockingApplicationsMonitorEventsStub* l, NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IWeakSettingsBlockingApplicationsMonitorEvents @object)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)l + 8));
        handle.Target = @object;
    }
}
