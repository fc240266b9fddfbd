/*
 * Bridges native callbacks into managed handler objects and back. Each callback takes a stub
 * pointer, resolves its managed object from the address eight bytes into the stub, converts the
 * native arguments to managed values and calls the object. It then turns the bool or ResultCode
 * reply into an int status; exceptions go to NativeInteropExceptionPolicy and end as
 * eUnknownException. The Set...Target methods rebind the GCHandle stored at that same offset,
 * which decides the object later callbacks on the stub reach. Callbacks with ref or pointer
 * arguments copy the handler's changes back into native memory, using AssignFaviconDescription and
 * the two externs for the raw copying.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.UI.Clr;
using NorveVia.Platform.NativeInterop.Details.Central;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.AbTest;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Details;

internal partial class Module1 {
    /// <summary>
    /// Declared extern with no managed body, so the copy runs in native code.
    /// SuppressUnmanagedCodeSecurity skips the runtime's per-call unmanaged-code permission check.
    /// AssignFaviconDescription uses it for the single member at offset 32 and ignores the returned
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eka.ble* CopyNativeField(eka.ble* target, eka.ble* source);

    /// <summary>
    /// Block counterpart of CopyNativeField, also native. AssignFaviconDescription calls it for the
    /// regions at offsets 0 and 44 of a favicon description.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe eka.types.fb* CopyNativeBlock(eka.types.fb* target, eka.types.fb* source);

    /// <summary>
    /// Native entry point for a change to a weak-setting rule's blocking applications. Returns 0
    /// when the handler reports the event handled and 1 when it did not or when no managed object
    /// is bound. Returns eUnknownException as an int when the handler throws and the exception
    /// policy returns.
    /// </summary>
    internal static unsafe int OnWeakSettingsBlockingApplicationsChanged(
        WeakSettingsBlockingApplicationsMonitorEventsStub* stub,
            uint weakSettingRuleId,
            eka.types.ass* applications) {
        // The managed target lives eight bytes into the stub, the same offset every method here
        // reads or writes; qvz resolves the object from that address.
        var @this = qvz((NorveVia.UI.Clr.azk*)((byte*)stub + 8));
        // A missing object yields 1, the same value as an unhandled event, so the native caller
        // cannot tell the two cases apart.
        if (@this == null) {
            return 1;
        }

        // The applications list is converted before the try block, so an exception from tjq is not
        // passed to the exception policy and leaves this method.
        var applications_n = tjq(applications);

        
        try {
            var handled = @this.OnBlockingApplicationsChanged(weakSettingRuleId, applications_n);

// Example: a handler reply of true gives 0, false gives 1.
return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            // The policy sees every exception thrown inside the try; if it returns, control falls
            // through to the eUnknownException result below.
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Rebinds the GCHandle whose value is stored as a 32-bit int eight bytes into the stub. No
    /// handle is allocated or freed here, so the handle must already exist. Later large-files
    /// callbacks on this stub then reach the new object.
    /// </summary>
    internal static unsafe void SetLargeFilesUpdateEventsTarget(
        LargeFilesUpdateEventsStub* stub,
            NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesUpdateEvents @object) {
        // The stored int is widened to IntPtr first because GCHandle only has an explicit
        // conversion from IntPtr.
        var gcHandle = (GCHandle)(IntPtr)(*(int*)((byte*)stub + 8));
        gcHandle.Target = @object;
    }

    /// <summary>
    /// Parameterless notification: the only inputs are the stub and the handler's bool reply,
    /// mapped to 0 or 1.
    /// </summary>
    internal static unsafe int OnLargeFilesIgnoredFilesChanged(
        LargeFilesUpdateEventsStub* stub) {
        var @this = qvw((NorveVia.UI.Clr.azj*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        try {
            var handled = @this.OnIgnoredFilesChanged();

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Unlike the bool callbacks, Navigate returns a ResultCode. That code is passed through as an
    /// int, with one remapping below.
    /// </summary>
    internal static unsafe int KisUiControlNavigate(
        KisUiControlStub* stub,
            @eka.asy controlId) {
        var @this = qvq((azf*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        ResultCode resultCode;
            try {
            // The control id is converted inside the try, so a conversion failure goes through the
            // exception policy and yields eUnknownException.
            resultCode = @this.Navigate(shw(controlId));

// eImportPartiallySucceded is reported to native code as eFail. Every other code, success
// included, is returned unchanged as its integer value.
return (int)(resultCode == NorveVia.Platform.NativeInterop.Eka.ResultCode.eImportPartiallySucceded
            ? NorveVia.Platform.NativeInterop.Eka.ResultCode.eFail
            : resultCode);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// This Cancel returns a bool, so the 0/1 convention applies here, not the ResultCode remapping
    /// used by MasterLicenseDowngradedCancel.
    /// </summary>
    internal static unsafe int ExecutionControllerCancel(
        ExecutionControllerStub* stub) {
        var @this = qvm((aze*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        try {
            var handled = @this.Cancel();

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// The execution info is converted by shx inside the try and handed to ExecuteAsync. Its
    /// ResultCode goes through the same partial-success-to-eFail remapping.
    /// </summary>
    internal static unsafe int ExecuteFromUiExecuteAsync(
        ExecuteFromUiStub* stub,
            @bl.ExecutionInfo* info) {
        var @this = qvi((azd*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        ResultCode resultCode;
            try {
            var info_n = shx(info);
            resultCode = @this.ExecuteAsync(info_n);

return (int)(resultCode == NorveVia.Platform.NativeInterop.Eka.ResultCode.eImportPartiallySucceded
            ? NorveVia.Platform.NativeInterop.Eka.ResultCode.eFail
            : resultCode);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// sia converts the pointed-to value inside the try. The method only forwards the converted
    /// value and writes nothing back through tagetPid.
    /// </summary>
    internal static unsafe int ExecuteFromUiAllowSetForegroundWindow(
        ExecuteFromUiStub* stub,
            @eka.nr* tagetPid) {
        var @this = qvi((azd*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        ResultCode resultCode;
            try {
            var tagetPid_n = sia(tagetPid);
            resultCode = @this.AllowSetForegroundWindow(tagetPid_n);

return (int)(resultCode == NorveVia.Platform.NativeInterop.Eka.ResultCode.eImportPartiallySucceded
            ? NorveVia.Platform.NativeInterop.Eka.ResultCode.eFail
            : resultCode);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Same handle rebinding as SetLargeFilesUpdateEventsTarget, applied to the account-info change
    /// stub; OnUcpAccountInfoChanged reads its object from the same offset.
    /// </summary>
    internal static unsafe void SetUcpAccountInfoChangedEventTarget(
        UcpAccountInfoChangedEventStub* stub,
            NorveVia.Platform.NativeInterop.Eka.Bl.IUcpAccountInfoChangedEvent @object) {
        var gcHandle = (GCHandle)(IntPtr)(*(int*)((byte*)stub + 8));
        gcHandle.Target = @object;
    }

    internal static unsafe int OnUcpAccountInfoChanged(
        UcpAccountInfoChangedEventStub* stub,
            @bl.AccountProfileInfo* newInfo) {
        var @this = qvb((NorveVia.UI.Clr.ayx*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        try {
            // newInfo is converted inside the try, so a failed conversion yields eUnknownException
            // instead of escaping to native code.
            var newInfo_n = sig(newInfo);
            var handled = @this.OnAccountInfoChanged(newInfo_n);

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Rebinds the news-events handle; OnIpmNewsChanged resolves its object from the same offset of
    /// this stub type.
    /// </summary>
    internal static unsafe void SetIpmNewsEventsTarget(
        IpmNewsEventsStub* stub,
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsEvents @object) {
        var gcHandle = (GCHandle)(IntPtr)(*(int*)((byte*)stub + 8));
        gcHandle.Target = @object;
    }

    internal static unsafe int OnIpmNewsChanged(
        IpmNewsEventsStub* stub) {
        var @this = quz((NorveVia.UI.Clr.ayw*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        try {
            var handled = @this.OnNewsChanged();

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Both MasterLicenseDowngraded entry points use quv on the same stub offset, so they reach the
    /// object bound at that stub.
    /// </summary>
    internal static unsafe int MasterLicenseDowngradedStartScenario(
        MasterLicenseDowngradedToFreeStub* stub) {
        var @this = quv((ayu*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        ResultCode resultCode;
            try {
            resultCode = @this.StartScenario();

return (int)(resultCode == NorveVia.Platform.NativeInterop.Eka.ResultCode.eImportPartiallySucceded
            ? NorveVia.Platform.NativeInterop.Eka.ResultCode.eFail
            : resultCode);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Returns the ResultCode of Cancel, with the same eImportPartiallySucceded-to-eFail remapping
    /// as StartScenario.
    /// </summary>
    internal static unsafe int MasterLicenseDowngradedCancel(
        MasterLicenseDowngradedToFreeStub* stub) {
        var @this = quv((ayu*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        ResultCode resultCode;
            try {
            resultCode = @this.Cancel();

return (int)(resultCode == NorveVia.Platform.NativeInterop.Eka.ResultCode.eImportPartiallySucceded
            ? NorveVia.Platform.NativeInterop.Eka.ResultCode.eFail
            : resultCode);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// The certificate title and body are converted at different points. The body is converted
    /// before the try, outside the exception policy, and the title inside it. pid goes to the
    /// handler unconverted.
    /// </summary>
    internal static unsafe int CertificateViewLauncherShowProperties(
        CertificateViewLauncherStub* stub,
            @eka.types.ei* certificateTitle,
            @eka.types.ej* certificateBody,
            int pid) {
        var @this = qur((ayt*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        // A failure in tjb here leaves the method as an exception rather than returning
        // eUnknownException.
        var certificateBody_n = tjb(certificateBody);

        string certificateTitle_n; ResultCode resultCode;
            try {
            certificateTitle_n = pja(certificateTitle);
            resultCode = @this.ShowCertificateProperties(certificateTitle_n, certificateBody_n, pid);

return (int)(resultCode == NorveVia.Platform.NativeInterop.Eka.ResultCode.eImportPartiallySucceded
            ? NorveVia.Platform.NativeInterop.Eka.ResultCode.eFail
            : resultCode);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Rebinds the filtered-task events handle that OnFilteredTaskPublish resolves through qup at
    /// the same offset.
    /// </summary>
    internal static unsafe void SetFilteredTaskEventsTarget(
        FilteredTaskEventsStub* stub,
            NorveVia.Platform.NativeInterop.Eka.Bl.IFilteredTaskEvents @object) {
        var gcHandle = (GCHandle)(IntPtr)(*(int*)((byte*)stub + 8));
        gcHandle.Target = @object;
    }

    internal static unsafe int OnFilteredTaskPublish(
        FilteredTaskEventsStub* stub,
            @app_core.task_manager.TaskDescriptor* taskDescriptor,
            @eka.avc* eventData) {
        var @this = qup((NorveVia.UI.Clr.ays*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        // eventData is converted before the try, so only a failure converting the task descriptor
        // is routed through the policy.
        var eventData_n = tjr(eventData);

        
        try {
            var taskDescriptor_n = sbf(taskDescriptor);
            var handled = @this.OnPublish(taskDescriptor_n, eventData_n);

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    internal static unsafe int OnFaviconDownloadComplete(
        FaviconDownloadListenerStub* stub,
            @bl.FaviconDescription* faviconDescription,
            @eka.types.ej* favicon) {
        var @this = qul((ayp*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        // The favicon bytes are converted before the try and the description inside it, the same
        // split as OnFilteredTaskPublish.
        var favicon_n = tjb(favicon);

        
        try {
            var faviconDescription_n = sil(faviconDescription);
            var handled = @this.OnDownloadComplete(faviconDescription_n, favicon_n);

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// The chosen favicon is an in-out argument. Its native value is converted, passed to the
    /// handler by ref, and the possibly replaced value is copied back into the caller's struct.
    /// </summary>
    internal static unsafe int OnChooseFavicon(
        FaviconDownloadListenerStub* stub,
            @eka.types.awf* descriptions,
            @bl.FaviconDescription* chosenFavicon) {
        var @this = qul((ayp*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        var descriptions_n = tjs(descriptions);

        // The incoming chosenFavicon is converted before the try, so a failure in sil here is not
        // caught by the exception policy.
        NorveVia.Platform.NativeInterop.Eka.Bl.FaviconDescription chosenFavicon_n = null; EkaStruct chosenFavicon_n_ = null; chosenFavicon_n = sil(chosenFavicon);
            
        try {
            var handled = @this.OnChooseFavicon(descriptions_n, ref chosenFavicon_n);

chosenFavicon_n_ = chosenFavicon_n;
            // Copies from the managed object's NativeValue into the caller's memory, whether
            // handled is true or false. If the handler set chosenFavicon_n to null, reading
            // NativeValue throws inside the try and the method returns eUnknownException.
            AssignFaviconDescription(chosenFavicon, (bl.FaviconDescription*)chosenFavicon_n.NativeValue);
            return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    internal static unsafe int OnFaviconDownloadError(
        FaviconDownloadListenerStub* stub,
            int errorCode) {
        var @this = qul((ayp*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        try {
            // errorCode is an int passed straight to the handler without conversion.
            var handled = @this.OnDownloadError(errorCode);

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Copies a favicon description piecewise at fixed byte offsets 0, 32 and 44, then returns
    /// target. These offsets must match the native layout of bl.FaviconDescription, so a change to
    /// that layout needs a matching change here.
    /// </summary>
    internal static unsafe bl.FaviconDescription* AssignFaviconDescription(
        bl.FaviconDescription* target,
            @bl.FaviconDescription* source) {
        CopyNativeBlock((eka.types.fb*)target, (eka.types.fb*)source);

// The member at offset 32 goes through the field copier rather than the block copier used for
// offsets 0 and 44.
CopyNativeField((eka.ble*)((byte*)target + 32), (eka.ble*)((byte*)source + 32));

CopyNativeBlock((eka.types.fb*)((byte*)target + 44), (eka.types.fb*)((byte*)source + 44));
        return target;
    }

    /// <summary>
    /// Rebinds the purchase-URL events handle that OnPurchaseLinkChanged resolves through quj.
    /// </summary>
    internal static unsafe void SetPurchaseUrlProviderEventsTarget(
        PurchaseUrlProviderEventsStub* stub,
            NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseUrlProviderEvents @object) {
        var gcHandle = (GCHandle)(IntPtr)(*(int*)((byte*)stub + 8));
        gcHandle.Target = @object;
    }

    internal static unsafe int OnPurchaseLinkChanged(
        PurchaseUrlProviderEventsStub* stub) {
        var @this = quj((NorveVia.UI.Clr.aym*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        try {
            var handled = @this.OnPurchaseLinkChanged();

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// The task configuration is in-out. rym converts it before the try, it is passed by ref
    /// together with options, and ptd writes it back after the call.
    /// </summary>
    internal static unsafe int UpdateTaskConfiguration(
        TaskConfigurationModifierStub* stub,
            uint options,
            @app_core.task_manager.v2.TaskConfiguration* configuration) {
        var @this = quc((ayl*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskConfiguration configuration_n = null; EkaStruct configuration_n_ = null; configuration_n = rym(configuration);
            
        try {
            var handled = @this.UpdateTaskConfiguration(options, ref configuration_n);

configuration_n_ = configuration_n;
            // The write-back runs only when the handler returns; if the handler throws, the native
            // configuration keeps its original content. A null configuration_n after the call
            // makes NativeValue throw, which ends in eUnknownException.
            ptd(configuration, (app_core.task_manager.v2.TaskConfiguration*)configuration_n.NativeValue);
            return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Completion notice carrying a plain int result and uint revision, both forwarded unconverted
    /// to the same object UpdateTaskConfiguration reaches.
    /// </summary>
    internal static unsafe int TaskConfigurationUpdateRequestCompleted(
        TaskConfigurationModifierStub* stub,
            int result,
            uint newRevision) {
        var @this = quc((ayl*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        try {
            var handled = @this.ConfigurationUpdateRequestCompleted(result, newRevision);

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Prague ad hoc form of UpdateTaskConfiguration: the same in-out pattern with ryn for
    /// conversion and pte for write-back, but with no options argument.
    /// </summary>
    internal static unsafe int UpdateTaskConfigurationPragueAdHoc(
        TaskConfigurationModifierPragueAdHocStub* stub,
            @app_core.task_manager.v2.PragueStructureWrapper* configuration) {
        var @this = qty((ayk*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.PragueStructureWrapper configuration_n = null; EkaStruct configuration_n_ = null; configuration_n = ryn(configuration);
            
        try {
            var handled = @this.UpdateTaskConfiguration_PragueAdHoc(ref configuration_n);

configuration_n_ = configuration_n;
            pte(configuration, (app_core.task_manager.v2.PragueStructureWrapper*)configuration_n.NativeValue);
            return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Shares the ConfigurationUpdateRequestCompleted name with the non-Prague modifier but is
    /// looked up through qty. It therefore reaches the object bound to the Prague ad hoc stub.
    /// </summary>
    internal static unsafe int TaskConfigurationPragueAdHocUpdateRequestCompleted(
        TaskConfigurationModifierPragueAdHocStub* stub,
            int result,
            uint newRevision) {
        var @this = qty((ayk*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        try {
            var handled = @this.ConfigurationUpdateRequestCompleted(result, newRevision);

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// settingsLevel is an in-out uint behind a pointer, and settings is converted to an EkaStruct.
    /// Both are written back after the handler returns.
    /// </summary>
    internal static unsafe int UpdateTaskSettings(
        TaskSettingsModifierStub* stub,
            uint* settingsLevel,
            @eka.fh* settings) {
        var @this = qtu((ayj*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        // The uint-to-int-to-uint casts run unchecked by default and keep the bit pattern, so
        // 4294967295 stays 4294967295. Both inputs are read before the try, so a failing rxv is
        // not caught by the policy.
        uint settingsLevel_n; EkaStruct settings_n; settingsLevel_n = (uint)((int)(*settingsLevel));
            settings_n = rxv(settings);
            
        try {
            var handled = @this.UpdateTaskSettings(ref settingsLevel_n, settings_n);

*settingsLevel = (uint)((int)settingsLevel_n);
            // ubq copies the managed settings back into native memory after the level is stored.
            // This happens only when UpdateTaskSettings returned without throwing.
            ubq(settings_n, settings);
            return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// resultCode here is a plain int argument, not the ResultCode enum, and is forwarded unchanged
    /// alongside settingsRevision.
    /// </summary>
    internal static unsafe int TaskSettingsUpdateRequestCompleted(
        TaskSettingsModifierStub* stub,
            int resultCode,
            uint settingsRevision) {
        var @this = qtu((ayj*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        try {
            var handled = @this.SettingsUpdateRequestCompleted(resultCode, settingsRevision);

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Rebinds the task-state events handle at offset 8 of its stub, in the same way as the other
    /// Set...Target methods.
    /// </summary>
    internal static unsafe void SetTaskStateEventsTarget(
        TaskStateEventsStub* stub,
            NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskStateEvents @object) {
        var gcHandle = (GCHandle)(IntPtr)(*(int*)((byte*)stub + 8));
        gcHandle.Target = @object;
    }

    /// <summary>
    /// Rebinds the task-configuration events handle; as elsewhere, the stored int must already hold
    /// a valid handle value.
    /// </summary>
    internal static unsafe void SetTaskConfigurationEventsTarget(
        TaskConfigurationEventsStub* stub,
            NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationEvents @object) {
        var gcHandle = (GCHandle)(IntPtr)(*(int*)((byte*)stub + 8));
        gcHandle.Target = @object;
    }

    /// <summary>
    /// Rebinds the feature-flags events handle that OnFeatureFlagsChanged resolves through qtg.
    /// </summary>
    internal static unsafe void SetFeatureFlagsEventsTarget(
        FeatureFlagsEventsStub* stub,
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IFeatureFlagsEvents @object) {
        var gcHandle = (GCHandle)(IntPtr)(*(int*)((byte*)stub + 8));
        gcHandle.Target = @object;
    }

    internal static unsafe int OnFeatureFlagsChanged(
        FeatureFlagsEventsStub* stub) {
        var @this = qtg((NorveVia.UI.Clr.axy*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        
        try {
            var handled = @this.OnFeatureFlagsChanged();

return (int)(handled ? 0 : 1);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Both arguments arrive as pointers and are dereferenced and converted inside the try, flags
    /// by rxh before type by rxi. The ResultCode from StartScenario uses the
    /// partial-success-to-eFail remapping.
    /// </summary>
    internal static unsafe int HybridActivationStartScenario(
        HybridActivationScenarioStarterStub* stub,
            @eka.anz* type,
            @eka.any* flags) {
        var @this = qtc((axu*)((byte*)stub + 8));
        if (@this == null) {
            return 1;
        }

        ResultCode resultCode;
            try {
            NorveVia.Platform.NativeInterop.Eka.Bl.ActivationScenarioType type_n; NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.ActivationScenarioFlags flags_n; flags_n = rxh(*flags);
                type_n = rxi(*type);
                resultCode = @this.StartScenario(type_n, flags_n);

return (int)(resultCode == NorveVia.Platform.NativeInterop.Eka.ResultCode.eImportPartiallySucceded
            ? NorveVia.Platform.NativeInterop.Eka.ResultCode.eFail
            : resultCode);
        }
        catch (System.Exception e) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Rebinds the A/B test events handle at offset 8 of its stub. Later events on that stub reach
    /// the object set here.
    /// </summary>
    internal static unsafe void SetABTestEventsTarget(
        ABTestEventsStub* stub,
            NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestEvents @object) {
        var gcHandle = (GCHandle)(IntPtr)(*(int*)((byte*)stub + 8));
        gcHandle.Target = @object;
    }
}
