/*
 * Links native structures to managed objects in two ways. A callback slot is a native struct whose
 * first 32-bit int holds a GCHandle value. An allocator stores a new handle with a null target, a
 * setter swaps in the listener, a getter turns the int back into a GCHandle and casts its Target
 * to the listener interface, and a release frees the handle and zeroes the int. For the bare slot
 * types here (bbk, bbp, bbs, bbu, bca, bcc, bck) all four appear; for the NorveVia.UI.Clr slot
 * types only getters and releases appear. The other methods turn an EkaStruct wrapper into a typed
 * native pointer through its NativeValue, throwing ArgumentException when the wrapper is null.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 1591
internal partial class Module1
{
    /// <summary>
    /// Frees the GCHandle whose value sits in the slot's first int, then zeroes that int. The read
    /// must come before the clear. Once the int is zero, a repeat call passes IntPtr.Zero to
    /// GCHandle.FromIntPtr, which throws InvalidOperationException rather than freeing a second
    /// time.
    /// </summary>
    internal static unsafe void qyh(NorveVia.UI.Clr.baw* l)
    {
        // The slot is read as a 32-bit int and widened to IntPtr. For example, a stored 0x1A2B
        // becomes IntPtr 0x1A2B, which FromIntPtr maps back to the same handle.
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        // After Free the handle no longer keeps its target reachable. The zero written next marks
        // the slot as empty for every getter and release that reads it later.
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Reinterprets the wrapper's NativeValue as a WirelessNetworkWeakSettings pointer. Nothing
    /// here checks that the wrapper really holds that struct type or reads the data it points to.
    /// </summary>
    internal static unsafe bl.home_device_protection.WirelessNetworkWeakSettings* qyi(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (bl.home_device_protection.WirelessNetworkWeakSettings*)value.NativeValue;
        }

        // A null wrapper is rejected with an exception rather than turned into a null pointer, so
        // this method never returns a pointer taken from a missing wrapper.
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Recovers the managed listener stored in a bax slot by rebuilding the GCHandle and casting
    /// its Target. A null target gives null. A target of another type throws InvalidCastException.
    /// A slot zeroed by qyk makes FromIntPtr throw.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcherEvents qyj(NorveVia.UI.Clr.bax* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        // The cast is an explicit reference conversion, so the object itself is returned, not a
        // copy.
        return (NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceSearcherEvents)(handle.Target);
    }

    /// <summary>
    /// Release paired with qyj. Once it has run, qyj on the same slot throws because the int is
    /// zero.
    /// </summary>
    internal static unsafe void qyk(NorveVia.UI.Clr.bax* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Same read path as qyj, for the bay slot and its IHomeDeviceRegistryEvents listener.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistryEvents qyl(NorveVia.UI.Clr.bay* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeDeviceRegistryEvents)(handle.Target);
    }

    /// <summary>
    /// Frees the bay slot's handle and zeroes it. From then on qyl cannot reach the listener.
    /// </summary>
    internal static unsafe void qym(NorveVia.UI.Clr.bay* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Wrapper-to-pointer unwrap as in qyi, typed as UserProvidedDeviceInformation. A null wrapper
    /// throws.
    /// </summary>
    internal static unsafe bl.home_device_protection.UserProvidedDeviceInformation* qyn(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (bl.home_device_protection.UserProvidedDeviceInformation*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps a NetworkDescriptor pointer from the wrapper. A null wrapper raises
    /// ArgumentException.
    /// </summary>
    internal static unsafe bl.home_device_protection.NetworkDescriptor* qyo(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (bl.home_device_protection.NetworkDescriptor*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the baz slot. It casts the handle target to IHomeNetworkManagerEvents, and a null
    /// target comes back as null.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManagerEvents qyp(NorveVia.UI.Clr.baz* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.IHomeNetworkManagerEvents)(handle.Target);
    }

    /// <summary>
    /// Release for the baz slot. It zeroes the int so that a later qyp or qyq fails at FromIntPtr.
    /// </summary>
    internal static unsafe void qyq(NorveVia.UI.Clr.baz* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Exposes the NetworkConnectionState behind an EkaStruct as a native pointer.
    /// </summary>
    internal static unsafe bl.home_device_protection.NetworkConnectionState* qyr(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (bl.home_device_protection.NetworkConnectionState*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bba slot. It returns the IExtendedUpdateStatusEvents object the handle refers
    /// to.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IExtendedUpdateStatusEvents qys(NorveVia.UI.Clr.bba* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IExtendedUpdateStatusEvents)(handle.Target);
    }

    /// <summary>
    /// Frees and clears the bba slot read by qys.
    /// </summary>
    internal static unsafe void qyt(NorveVia.UI.Clr.bba* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Typed unwrap to ExtendedUpdateStatusInfo. A null wrapper gets ArgumentException, not a null
    /// pointer.
    /// </summary>
    internal static unsafe bl.vulnerability_prevention.ExtendedUpdateStatusInfo* qyu(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (bl.vulnerability_prevention.ExtendedUpdateStatusInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bbb slot. It returns the handle target as IOutdatedProductRegistryEvents.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IOutdatedProductRegistryEvents qyv(NorveVia.UI.Clr.bbb* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IOutdatedProductRegistryEvents)(handle.Target);
    }

    /// <summary>
    /// Release for the bbb slot. Reading the slot with qyv afterwards throws.
    /// </summary>
    internal static unsafe void qyw(NorveVia.UI.Clr.bbb* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Getter for the bbe slot. An object that does not implement IIgnoredUpdateRegistryEvents
    /// throws InvalidCastException.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateRegistryEvents qyx(NorveVia.UI.Clr.bbe* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.IIgnoredUpdateRegistryEvents)(handle.Target);
    }

    /// <summary>
    /// Frees the bbe slot's handle and resets the slot to zero.
    /// </summary>
    internal static unsafe void qyy(NorveVia.UI.Clr.bbe* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to an IgnoredUpdateInfo pointer.
    /// </summary>
    internal static unsafe antimalware.patch_management.IgnoredUpdateInfo* qyz(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (antimalware.patch_management.IgnoredUpdateInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a ProductUpdateStatusInfo pointer. A null wrapper throws.
    /// </summary>
    internal static unsafe antimalware.patch_management.ProductUpdateStatusInfo* qza(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (antimalware.patch_management.ProductUpdateStatusInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Returns the native ProductUpdateInformation pointer held by the wrapper.
    /// </summary>
    internal static unsafe antimalware.patch_management.ProductUpdateInformation* qzb(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (antimalware.patch_management.ProductUpdateInformation*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bbi slot. It recovers the IThreatEvents listener through its GCHandle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.IThreatEvents qzc(NorveVia.UI.Clr.bbi* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Antimalware.IThreatEvents)(handle.Target);
    }

    /// <summary>
    /// Release for the bbi slot. It frees first, then writes zero.
    /// </summary>
    internal static unsafe void qzd(NorveVia.UI.Clr.bbi* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Unwraps a native Statistics pointer. A null wrapper throws.
    /// </summary>
    internal static unsafe antimalware.Statistics* qze(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (antimalware.Statistics*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps a native AvPerformance pointer.
    /// </summary>
    internal static unsafe antimalware.AvPerformance* qzf(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (antimalware.AvPerformance*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps a native AvStatistics pointer. Its null handling matches the other unwraps here.
    /// </summary>
    internal static unsafe antimalware.AvStatistics* qzg(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (antimalware.AvStatistics*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bbk slot in the qzk, qzi, qzh, qzj sequence. It returns null until qzi
    /// attaches a listener.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.IFileInfoCallback qzh(bbk* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.IFileInfoCallback)(handle.Target);
    }

    /// <summary>
    /// Swaps the target of the existing handle in place, so the slot value is unchanged and native
    /// code holding it reaches the new callback. The slot must hold a handle from qzk. A zero slot
    /// makes FromIntPtr throw. A null listener drops the reference but keeps the handle allocated. Returns
    /// l unchanged.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe bbk* qzi(bbk* l, NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.IFileInfoCallback listener)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Target = listener;
        return l;
    }

    /// <summary>
    /// Last step for a bbk slot. It frees the handle even while a listener is still attached. It
    /// then zeroes the slot, so any later qzh, qzi or qzj throws at FromIntPtr. DebuggerStepThrough
    /// makes the debugger step over this method.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void qzj(bbk* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        // Free ends the handle's root on the listener before the slot value is cleared below.
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// First step for a bbk slot. It allocates a strong GCHandle with a null target, stores its
    /// value in the slot, and returns the same pointer so the call can be chained. Until qzi sets a
    /// listener, qzh yields null.
    /// </summary>
    [SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bbk* qzk(bbk* l)
    {
        // The handle's IntPtr value is stored as an int in the slot. Each later FromIntPtr call
        // widens it back to find this same handle.
        var handle = GCHandle.Alloc(null);
        (*((int*)l)) = (int)(IntPtr)handle;
        return (l);
    }

    /// <summary>
    /// Getter for the bbn slot. It returns the IKsnStatusEvent object behind the stored handle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusEvent qzl(NorveVia.UI.Clr.bbn* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusEvent)(handle.Target);
    }

    /// <summary>
    /// Release for the bbn slot. After it, qzl on that slot throws.
    /// </summary>
    internal static unsafe void qzm(NorveVia.UI.Clr.bbn* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Unwraps a Response_v1 pointer from an EkaStruct. A null wrapper throws.
    /// </summary>
    internal static unsafe ksn.cloud_info.Response_v1* qzn(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (ksn.cloud_info.Response_v1*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bbp slot. The slot must have come from qzr, and it returns null until qzp
    /// assigns a handler.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoHandler qzo(bbp* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoHandler)(handle.Target);
    }

    /// <summary>
    /// Replaces the target of the handle that qzr created. The int in the slot stays the same, so
    /// native holders of the slot see the new handler. A zero slot throws.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe bbp* qzp(bbp* l, NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoHandler listener)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Target = listener;
        return l;
    }

    /// <summary>
    /// Frees the bbp handle and zeroes the slot. qzo, qzp and qzq each fail afterwards.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void qzq(bbp* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Allocates the bbp slot's handle with no target. qzp then fills the target in, and qzq
    /// eventually frees it.
    /// </summary>
    [SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bbp* qzr(bbp* l)
    {
        var handle = GCHandle.Alloc(null);
        (*((int*)l)) = (int)(IntPtr)handle;
        return (l);
    }

    /// <summary>
    /// Exposes the native ModuleKsnInfo behind a wrapper.
    /// </summary>
    internal static unsafe app_ctrl.facade.product.ui.ModuleKsnInfo* qzt(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (app_ctrl.facade.product.ui.ModuleKsnInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bbs slot, set up by qzx and filled by qzv.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleKsnInfoCallback qzu(bbs* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleKsnInfoCallback)(handle.Target);
    }

    /// <summary>
    /// Points the existing bbs handle at a new IModuleKsnInfoCallback without changing the slot
    /// value. Passing null detaches the listener but keeps the handle allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe bbs* qzv(bbs* l, NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleKsnInfoCallback listener)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Target = listener;
        return l;
    }

    /// <summary>
    /// Release for the bbs slot. It frees the handle allocated by qzx and clears the int.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void qzw(bbs* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Creates the bbs slot's empty handle. Call this before qzv or qzu, since both throw on a zero
    /// slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe bbs* qzx(bbs* l)
    {
        var handle = GCHandle.Alloc(null);
        (*((int*)l)) = (int)(IntPtr)handle;
        return (l);
    }

    /// <summary>
    /// Unwraps an ApplicationSecurityRating pointer. A null wrapper throws.
    /// </summary>
    internal static unsafe app_ctrl.facade.product.ui.ApplicationSecurityRating* qzy(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (app_ctrl.facade.product.ui.ApplicationSecurityRating*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bbu slot. It returns the IApplicationSecurityRatingCallback attached by raa,
    /// or null before that.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingCallback qzz(bbu* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingCallback)(handle.Target);
    }

    /// <summary>
    /// Rebinds the bbu slot by setting the target of the handle from rac. The returned pointer is
    /// the input pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe bbu* raa(bbu* l, NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingCallback listener)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Target = listener;
        return l;
    }

    /// <summary>
    /// Frees the bbu handle. The slot's int becomes zero, so later uses throw.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void rab(bbu* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Allocates the bbu slot's handle with a null target, the first call in the rac, raa, qzz, rab
    /// order.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe bbu* rac(bbu* l)
    {
        var handle = GCHandle.Alloc(null);
        (*((int*)l)) = (int)(IntPtr)handle;
        return (l);
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a ProcessesRTInfo pointer.
    /// </summary>
    internal static unsafe app_ctrl.facade.product.ui.ProcessesRTInfo* rad(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (app_ctrl.facade.product.ui.ProcessesRTInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a ProcessInfo pointer.
    /// </summary>
    internal static unsafe app_ctrl.facade.product.ui.ProcessInfo* rae(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (app_ctrl.facade.product.ui.ProcessInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a SystemPerformanceInfo pointer. A null wrapper throws.
    /// </summary>
    internal static unsafe app_ctrl.facade.product.ui.SystemPerformanceInfo* raf(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (app_ctrl.facade.product.ui.SystemPerformanceInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps a ModuleSignatureInfo pointer.
    /// </summary>
    internal static unsafe app_ctrl.ModuleSignatureInfo* rag(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (app_ctrl.ModuleSignatureInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps a ModuleInfo pointer.
    /// </summary>
    internal static unsafe app_ctrl.facade.product.ui.ModuleInfo* rah(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (app_ctrl.facade.product.ui.ModuleInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps an ApplicationInfo pointer. A null wrapper is rejected with ArgumentException.
    /// </summary>
    internal static unsafe app_ctrl.facade.product.ui.ApplicationInfo* rai(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (app_ctrl.facade.product.ui.ApplicationInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps a BasesInfo pointer from the wrapper.
    /// </summary>
    internal static unsafe bl.BasesInfo* raj(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (bl.BasesInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bbw slot. It returns the handle target as IUcpScenarioRejectedEvents.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpScenarioRejectedEvents rak(NorveVia.UI.Clr.bbw* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpScenarioRejectedEvents)(handle.Target);
    }

    /// <summary>
    /// Release for the bbw slot. It frees and zeroes the slot.
    /// </summary>
    internal static unsafe void ral(NorveVia.UI.Clr.bbw* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Getter for the bbx slot. It returns the IUcpHybridActivationScenarioRevokedEvents listener.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpHybridActivationScenarioRevokedEvents ram(NorveVia.UI.Clr.bbx* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpHybridActivationScenarioRevokedEvents)(handle.Target);
    }

    /// <summary>
    /// Release for the bbx slot. After it, ram on that slot throws.
    /// </summary>
    internal static unsafe void ran(NorveVia.UI.Clr.bbx* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Unwraps a UcpHybridActivationData pointer.
    /// </summary>
    internal static unsafe bl.activation.UcpHybridActivationData* rao(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (bl.activation.UcpHybridActivationData*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps a SerializableSubMenuContent pointer. A null wrapper throws.
    /// </summary>
    internal static unsafe ui.tray.SerializableSubMenuContent* rap(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (ui.tray.SerializableSubMenuContent*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bca slot. It yields the IAccessNotifyEvents target, which is null until rar
    /// sets one.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEvents raq(bca* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEvents)(handle.Target);
    }

    /// <summary>
    /// Swaps the target of the bca handle from rat while the slot value stays unchanged. Requires a
    /// live handle.
    /// </summary>
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bca* rar(bca* l, NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEvents listener)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Target = listener;
        return l;
    }

    /// <summary>
    /// Release for the bca slot. It frees the handle and stores zero.
    /// </summary>
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ras(bca* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Allocates the empty handle for a bca slot. rar, raq and ras all depend on it.
    /// </summary>
    [SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bca* rat(bca* l)
    {
        var handle = GCHandle.Alloc(null);
        (*((int*)l)) = (int)(IntPtr)handle;
        return (l);
    }

    /// <summary>
    /// Getter for the bcc slot. It returns the ISecureInputCallback set through rav.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ISecureInputCallback rau(bcc* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.ISecureInputCallback)(handle.Target);
    }

    /// <summary>
    /// Rebinds the bcc slot's handle to a new ISecureInputCallback. Null clears the target and
    /// keeps the handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe bcc* rav(bcc* l, NorveVia.Platform.NativeInterop.Eka.Bl.ISecureInputCallback listener)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Target = listener;
        return l;
    }

    /// <summary>
    /// Release for the bcc slot. It ends the rax, rav, rau sequence.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void raw(bcc* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Allocates the bcc slot's handle with a null target.
    /// </summary>
    [SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bcc* rax(bcc* l)
    {
        var handle = GCHandle.Alloc(null);
        (*((int*)l)) = (int)(IntPtr)handle;
        return (l);
    }

    /// <summary>
    /// Getter for the bcd slot. It returns the ICryptoManagerEvents listener.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager.ICryptoManagerEvents ray(NorveVia.UI.Clr.bcd* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager.ICryptoManagerEvents)(handle.Target);
    }

    /// <summary>
    /// Release for the bcd slot. Calling ray afterwards throws.
    /// </summary>
    internal static unsafe void raz(NorveVia.UI.Clr.bcd* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Unwraps a CryptoDiskSettings pointer.
    /// </summary>
    internal static unsafe bl.crypto_manager.CryptoDiskSettings* rba(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (bl.crypto_manager.CryptoDiskSettings*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bce slot. It returns the IStorageManagerEvents target.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManagerEvents rbb(NorveVia.UI.Clr.bce* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Backup.IStorageManagerEvents)(handle.Target);
    }

    /// <summary>
    /// Frees the bce slot's handle and zeroes the slot.
    /// </summary>
    internal static unsafe void rbc(NorveVia.UI.Clr.bce* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Unwraps a StorageSize pointer. A null wrapper throws.
    /// </summary>
    internal static unsafe backup.StorageSize* rbd(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (backup.StorageSize*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps a StorageInfo pointer.
    /// </summary>
    internal static unsafe backup.StorageInfo* rbe(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (backup.StorageInfo*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bci slot. It returns the IDraftBackupTaskProviderEvents listener.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents rbf(NorveVia.UI.Clr.bci* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents)(handle.Target);
    }

    /// <summary>
    /// Release for the bci slot.
    /// </summary>
    internal static unsafe void rbg(NorveVia.UI.Clr.bci* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Unwraps a DraftBackupTask pointer.
    /// </summary>
    internal static unsafe backup.DraftBackupTask* rbh(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (backup.DraftBackupTask*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Getter for the bck slot. It returns the IUIActionExecutor attached by rbj, or null while
    /// none is attached.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.UiExecutor.IUIActionExecutor rbi(bck* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        return (NorveVia.Platform.NativeInterop.Eka.UiExecutor.IUIActionExecutor)(handle.Target);
    }

    /// <summary>
    /// Sets the target of the bck handle made by rbl and returns the same slot pointer.
    /// </summary>
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bck* rbj(bck* l, NorveVia.Platform.NativeInterop.Eka.UiExecutor.IUIActionExecutor listener)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Target = listener;
        return l;
    }

    /// <summary>
    /// Frees the bck handle and zeroes the slot. rbi and rbj throw afterwards.
    /// </summary>
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void rbk(bck* l)
    {
        var handleValue = new IntPtr(*((int*)l));
        var handle = GCHandle.FromIntPtr(handleValue);
        handle.Free();
        (*((int*)l)) = 0;
    }

    /// <summary>
    /// Allocates the bck slot's handle with no target, the first step before rbj.
    /// </summary>
    [SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bck* rbl(bck* l)
    {
        var handle = GCHandle.Alloc(null);
        (*((int*)l)) = (int)(IntPtr)handle;
        return (l);
    }

    /// <summary>
    /// Unwraps a TaskSettings pointer.
    /// </summary>
    internal static unsafe wifi_protection.TaskSettings* rbm(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (wifi_protection.TaskSettings*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps a LocalizedSubscriptionsSettings pointer. A null wrapper throws.
    /// </summary>
    internal static unsafe traffic_processing.product_features.anti_banner.LocalizedSubscriptionsSettings* rbn(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (traffic_processing.product_features.anti_banner.LocalizedSubscriptionsSettings*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Unwraps a GameSettings pointer. It follows the same null rule as every unwrap here.
    /// </summary>
    internal static unsafe cf.parental_control.GameSettings* rbo(NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        if (value != null)
        {
            return (cf.parental_control.GameSettings*)value.NativeValue;
        }

        throw new ArgumentException("failed: value != nullptr");
    }
}
#pragma warning restore 1591
