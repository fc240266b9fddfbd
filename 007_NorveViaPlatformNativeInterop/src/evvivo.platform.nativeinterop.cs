/*
 * Routes event callbacks from native stubs to managed listener interfaces. Each stub keeps, 8
 * bytes past its start, a slot that holds a GCHandle value for its managed listener. The methods
 * that take a listener argument reuse that existing handle and only change what it points to, so a
 * stub can be given a new object while the native side keeps the same slot. The dispatch methods
 * look up the listener from the same slot through GetObject and return 1 when none is found.
 * Otherwise they forward the call and turn the listener's bool into RtlSuccessCode.RTL_SUCCESS or
 * RTL_FALSE. An exception caught during the forwarded call goes to
 * NativeInteropExceptionPolicy.ProcessExceptionInEventHandler, and the fixed code 0x80000072 is
 * returned in its place.
 */
#pragma warning disable CA1401
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.NativeInterop.Eka.Product.Ztna;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.Product.Update;
using RtlSuccessCode = eka.result_code.RtlSuccessCode;
#pragma warning disable 1591

#pragma warning restore CA1401
internal partial class Module1
{
    /// <summary>
    /// Dispatches the browser plugins change notification. Offset 8 is the same handle slot that
    /// every setter in this class writes, so the stub layout must keep the slot at exactly that
    /// offset for lookups and setters to agree.
    /// </summary>
    internal static unsafe int pvn(BrowserPluginsInfoEventsStub* @this)
    {
        // GetObject receives the address of the slot, not the value stored in it.
        var @object = GetObject<IBrowserPluginsInfoEvents>((byte*)@this + 8);
        if (@object == null)
        {
            // With no listener, this returns 1 at once: no interface method runs and the exception
            // policy is not involved.
            return 1;
        }

        try
        {
            bool res = @object.OnBrowserPluginsInfoChanged();
            // If the listener returns true, the result is RTL_SUCCESS cast to int; if it returns
            // false, the result is RTL_FALSE. The unchecked cast keeps the enum's bit pattern even
            // if its underlying value lies outside the signed int range.
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            // Once the policy delegate returns, control falls through to the fixed error code
            // below. If the delegate itself throws, that exception leaves this method.
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        // Reached only after a caught exception. Because the top bit is set, unchecked
        // reinterprets 0x80000072 as the negative int -2147483534, a constant conversion that a
        // checked context would reject.
        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Forwards the completion notice for filtering parameter updates. It has no arguments, so
    /// nothing is converted before the call.
    /// </summary>
    internal static unsafe int pvq(FilteringParamsUpdateCallbackStub* @this)
    {
        var @object = GetObject<IFilteringParamsUpdateCallback>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.Completed();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Rebuilds the GCHandle from the slot and assigns a new Target, which swaps the referenced
    /// object in place. The slot must already hold an allocated handle, because GCHandle.FromIntPtr
    /// throws InvalidOperationException for a zero value. Passing null clears the target.
    /// </summary>
    internal static unsafe void pvt(MspInstallFinishedEventsStub* @this, IMspInstallFinishedEvents @object)
    {
        // The int* cast reads only four bytes from the slot, and the IntPtr constructor widens
        // them.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        // Changing Target leaves the handle value unchanged, so nothing needs to be written back
        // to the stub.
        handle.Target = @object;
    }

    /// <summary>
    /// mspInstallResult goes to the listener unchanged. The value returned to native code reflects
    /// only the listener's bool, not the install result.
    /// </summary>
    internal static unsafe int pvu(MspInstallFinishedEventsStub* @this, int mspInstallResult)
    {
        var @object = GetObject<IMspInstallFinishedEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            // A failed install is still a successful dispatch if the listener returns true.
            bool res = @object.OnMspInstallFinished(mspInstallResult);
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Attaches or replaces the protection score listener in this stub's handle slot, in the same
    /// way as the other setters.
    /// </summary>
    internal static unsafe void pvx(ProtectionScoreEventsStub* @this, IProtectionScoreEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards a protection score change along with the natively supplied collection of selected
    /// categories.
    /// </summary>
    internal static unsafe int pvy(ProtectionScoreEventsStub* @this, eka.types.Collection* selectedCategories)
    {
        var @object = GetObject<IProtectionScoreEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        // The conversion runs only after the null check, so no managed collection is built when no
        // listener is attached. It sits before the try, outside the exception handler below.
        var categories = ConvertNativeTypeToManagedType_52e20a53(selectedCategories);
        try
        {
            bool res = @object.OnProtectionScoreChanged(categories);
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Sets the listener for the download events that the next four methods dispatch; all of them
    /// read this one handle.
    /// </summary>
    internal static unsafe void pwb(KlProductDownloadEventsStub* @this, IKlProductDownloadEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// Passes downloaded, total and eta to the listener exactly as the native side supplied them. A
    /// total of 0, or downloaded greater than total, is not checked or adjusted here.
    /// </summary>
    internal static unsafe int pwc(KlProductDownloadEventsStub* @this, ulong downloaded, ulong total, uint eta)
    {
        var @object = GetObject<IKlProductDownloadEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.ProgressChanged(downloaded, total, eta);
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// The native result code is forwarded raw, and this method does not interpret its value.
    /// </summary>
    internal static unsafe int pwd(KlProductDownloadEventsStub* @this, int result)
    {
        var @object = GetObject<IKlProductDownloadEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.DownloadCompleted(result);
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Forwards the invalidation notice with no arguments, using the same slot as pwc, pwd and pwf.
    /// </summary>
    internal static unsafe int pwe(KlProductDownloadEventsStub* @this)
    {
        var @object = GetObject<IKlProductDownloadEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.DownloadInvalidated();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Forwards the download start notice. The native side decides the order of start, progress and
    /// completion calls, and this method keeps no state between them.
    /// </summary>
    internal static unsafe int pwf(KlProductDownloadEventsStub* @this)
    {
        var @object = GetObject<IKlProductDownloadEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.DownloadStarted();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Retargets the handle used by pwj, pwk, pwl and pwm. Changing it redirects all four callbacks
    /// at once.
    /// </summary>
    internal static unsafe void pwi(ZalsalioDownloadEventsStub* @this, IZalsalioDownloadEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// This uses the same pass-through progress contract as pwc but dispatches to
    /// IZalsalioDownloadEvents through this stub's own handle slot.
    /// </summary>
    internal static unsafe int pwj(ZalsalioDownloadEventsStub* @this, ulong downloaded, ulong total, uint eta)
    {
        var @object = GetObject<IZalsalioDownloadEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            // Arguments pass through without checks, as in pwc.
            bool res = @object.ProgressChanged(downloaded, total, eta);
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    internal static unsafe int pwk(ZalsalioDownloadEventsStub* @this, int result)
    {
        var @object = GetObject<IZalsalioDownloadEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            // This has the same pass-through of the raw result as pwd, for the ZALSALIO download
            // listener.
            bool res = @object.DownloadCompleted(result);
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Forwards the invalidation notice to the listener set by pwi.
    /// </summary>
    internal static unsafe int pwl(ZalsalioDownloadEventsStub* @this)
    {
        var @object = GetObject<IZalsalioDownloadEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.DownloadInvalidated();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Forwards the start notice; it follows the same null, success and exception paths as the
    /// other dispatchers.
    /// </summary>
    internal static unsafe int pwm(ZalsalioDownloadEventsStub* @this)
    {
        var @object = GetObject<IZalsalioDownloadEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.DownloadStarted();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Sets the listener that receives installation state changes through pwq.
    /// </summary>
    internal static unsafe void pwp(ZalsalioInstallationDetectionEventsStub* @this, IZalsalioInstallationDetectionEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards an installation state value after converting it to the managed enum form.
    /// </summary>
    internal static unsafe int pwq(ZalsalioInstallationDetectionEventsStub* @this, eka.ZalsalioInstallationState state)
    {
        var @object = GetObject<IZalsalioInstallationDetectionEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            // The conversion runs inside the try here, so an exception from
            // ConvertNativeTypeToManagedType_6d6ee0a6 goes to the exception policy and yields
            // 0x80000072.
            bool res = @object.InstallationStateChanged(ConvertNativeTypeToManagedType_6d6ee0a6(state));
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// One handle serves the three data share callbacks pwu, pwv and pww, so a single retarget
    /// moves all three to the new listener.
    /// </summary>
    internal static unsafe void pwt(ZalsalioDataShareUpdateEventsStub* @this, IZalsalioDataShareUpdateEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// Statistic update notice with no payload; the listener must fetch any new data itself.
    /// </summary>
    internal static unsafe int pwu(ZalsalioDataShareUpdateEventsStub* @this)
    {
        var @object = GetObject<IZalsalioDataShareUpdateEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnZalsalioStatisticUpdated();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Browser extensions update notice, dispatched through the same slot as pwu.
    /// </summary>
    internal static unsafe int pwv(ZalsalioDataShareUpdateEventsStub* @this)
    {
        var @object = GetObject<IZalsalioDataShareUpdateEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnZalsalioBrowserExtensionsUpdated();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Promotion update notice, the third callback sharing the data share listener.
    /// </summary>
    internal static unsafe int pww(ZalsalioDataShareUpdateEventsStub* @this)
    {
        var @object = GetObject<IZalsalioDataShareUpdateEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnZalsalioPromotionUpdated();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Sets the listener for marketplace offer changes.
    /// </summary>
    internal static unsafe void pwz(MarketplaceContentEventsStub* @this, IMarketplaceContentEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// Offer change notice with no arguments; the result mirrors the listener's bool.
    /// </summary>
    internal static unsafe int pxa(MarketplaceContentEventsStub* @this)
    {
        var @object = GetObject<IMarketplaceContentEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnMarketplaceOffersChanged();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Sets the listener for product support flag changes.
    /// </summary>
    internal static unsafe void pxd(KlProductCompatibilityEventsStub* @this, IKlProductCompatibilityEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// Support flag change notice; a null listener yields 1, not an RtlSuccessCode value.
    /// </summary>
    internal static unsafe int pxe(KlProductCompatibilityEventsStub* @this)
    {
        var @object = GetObject<IKlProductCompatibilityEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnProductSupportFlagsChanged();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Sets the listener for disposition changes.
    /// </summary>
    internal static unsafe void pxh(SafeKidsIntegrationDispositionEventsStub* @this, ISafeKidsIntegrationDispositionEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// Disposition change notice, forwarded without arguments.
    /// </summary>
    internal static unsafe int pxi(SafeKidsIntegrationDispositionEventsStub* @this)
    {
        var @object = GetObject<ISafeKidsIntegrationDispositionEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnDispositionChanged();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Sets the listener that receives connection state changes from pxm.
    /// </summary>
    internal static unsafe void pxl(RaVpnTaskEventsStub* @this, IRaVpnTaskEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// Converts the native connection info inside the try, so a conversion failure is handled by
    /// the exception policy like a listener failure.
    /// </summary>
    internal static unsafe int pxm(RaVpnTaskEventsStub* @this, product.ztna.RaVpnConnectionInfo* connectionInfo)
    {
        var @object = GetObject<IRaVpnTaskEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnConnectionStateChanged(ConvertNativeTypeToManagedType_3875ffd5(connectionInfo));
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Sets the listener for rollback availability changes.
    /// </summary>
    internal static unsafe void pxp(RollbackAvailabilityEventsStub* @this, IRollbackAvailabilityEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// Because of MarshalAs U1, the native side passes allowed as a single byte; any nonzero byte
    /// becomes true.
    /// </summary>
    internal static unsafe int pxq(RollbackAvailabilityEventsStub* @this, [MarshalAs(UnmanagedType.U1)] bool allowed)
    {
        var @object = GetObject<IRollbackAvailabilityEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnRollbackAvailabilityChanged(allowed);
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Sets the listener for personal cloud status changes.
    /// </summary>
    internal static unsafe void pxt(PersonalCloudStatusEventsStub* @this, IPersonalCloudStatusEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// enabled is marshaled as one byte, as in pxq, and forwarded unchanged.
    /// </summary>
    internal static unsafe int pxu(PersonalCloudStatusEventsStub* @this, [MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        var @object = GetObject<IPersonalCloudStatusEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnPersonalCloudStateChange(enabled);
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Sets the listener shared by the three challenge response callbacks pxy, pxz and pya.
    /// </summary>
    internal static unsafe void pxx(ChallengeResponseFacadeEventsStub* @this, IChallengeResponseFacadeEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }

    /// <summary>
    /// The challenge info pointer is converted to its managed form inside the try, after the null
    /// check on the listener.
    /// </summary>
    internal static unsafe int pxy(ChallengeResponseFacadeEventsStub* @this, product.encryption_common.ChallengeInfoUI* challengeInfo)
    {
        var @object = GetObject<IChallengeResponseFacadeEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnChallengeTriggered(ConvertNativeTypeToManagedType_34e20a53(challengeInfo));
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Notice that the active challenges changed, with no payload; it uses the same slot as pxy.
    /// </summary>
    internal static unsafe int pxz(ChallengeResponseFacadeEventsStub* @this)
    {
        var @object = GetObject<IChallengeResponseFacadeEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnActiveChallengesChanged();
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// activationResult is forwarded raw; only the listener's bool decides RTL_SUCCESS or
    /// RTL_FALSE.
    /// </summary>
    internal static unsafe int pya(ChallengeResponseFacadeEventsStub* @this, int activationResult)
    {
        var @object = GetObject<IChallengeResponseFacadeEvents>((byte*)@this + 8);
        if (@object == null)
        {
            return 1;
        }

        try
        {
            bool res = @object.OnExternalResponseActivation(activationResult);
            return unchecked((int)(res ? RtlSuccessCode.RTL_SUCCESS : RtlSuccessCode.RTL_FALSE));
        }
        catch (System.Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
        }

        return unchecked((int)0x80000072);
    }

    /// <summary>
    /// Sets the listener for removable drive encryption events through the same offset 8 handle
    /// slot as every other setter here.
    /// </summary>
    internal static unsafe void pyd(RemovableDriveEncryptionEventsStub* @this, IRemovableDriveEncryptionEvents @object)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)@this + 8)));
        handle.Target = @object;
    }
}
