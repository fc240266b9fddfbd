/*
 * Static helpers that bridge native eka pointers and managed wrappers, each handing the real work
 * to other members of this partial class. Optional native values are read into Nullable<T> or
 * filled from a managed Option<T> or enum. Pairs of optional values are compared by first testing
 * whether each holds a value, and only then converting both sides to EkaStruct. Interface holders
 * are handled in one of two ways: some methods return the raw native interface pointer, and others
 * unwrap the holder and pass the inner pointer and a service locator to a same-named overload that
 * builds the managed interface. The methods share no state.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;

internal partial class Module1
{
    /// <summary>
    /// Runs veh on the message first and frees it afterwards only if asked to, so veh always works
    /// on memory that has not been freed yet. The same pointer is returned whether or not delete
    /// ran.
    /// </summary>
    internal static unsafe void* rtf(ucp_xmpp.XmppMessageBase* message, uint flags)
    {
        veh(message);
        // Only bit 0 of flags is tested. Flags 1 or 3 lead to delete, flags 0 or 2 leave the
        // message allocated, and the other bits have no effect here.
        if ((flags & 1u) != 0u)
        {
            // The constant 76u is passed along with the pointer as is, and delete runs at most
            // once per call.
            delete(message, 76u);
        }
        return message;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rtk(eka.ck* first, eka.ck* second)
    {
        // The cheapest case comes first: when both sides are empty the result is true and rtj is
        // never called.
        if (!aaui(first) && !aaui(second))
        {
            return true;
        }
        // Here at least one side holds a value, so a difference in presence decides the result.
        // For example, first filled and second empty gives false.
        if (aaui(first) != aaui(second))
        {
            return false;
        }
        // Both sides hold a value here, so rtj is only reached for filled inputs.
        EkaStruct firstValue = rtj(first);
        EkaStruct secondValue = rtj(second);
        // The object overload of Equals is called, so the override on EkaStruct decides value
        // equality.
        return firstValue.Equals((object)secondValue);
    }

    /// <summary>
    /// Reads an optional bool from native storage. When wbv returns true the result is empty;
    /// otherwise the byte at the address from wbw is read.
    /// </summary>
    internal static unsafe Nullable<bool> rtn(eka.bnx* from)
    {
        if (!wbv(from))
        {
            // Any nonzero byte counts as true, so 1 and 255 both give true and only 0 gives false.
            bool value = *(byte*)wbw(from) != 0;
            return new Nullable<bool>(value);
        }
        // default(Nullable<bool>) has HasValue false, which is how the empty native value appears
        // in managed code.
        return default(Nullable<bool>);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rtq(eka.bkg* first, eka.bkg* second)
    {
        if (!vzk(first) && !vzk(second))
        {
            return true;
        }
        if (vzk(first) != vzk(second))
        {
            return false;
        }
        EkaStruct firstValue = rtp(first);
        EkaStruct secondValue = rtp(second);
        return firstValue.Equals((object)secondValue);
    }

    /// <summary>
    /// Writes a managed Option into a native target. A present value is passed to yrg as a native
    /// pointer, and an absent one calls the yrg overload that takes no source. The target pointer
    /// is returned unchanged so the call can be used as an expression.
    /// </summary>
    internal static unsafe eka.hl* rts(eka.hl* target, Option<NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.TrialOptOut> from)
    {
        if (from.HasValue)
        {
            NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.TrialOptOut value = from.Value;
            // NativeValue is cast to the native TrialOptOut pointer type that this yrg overload
            // takes.
            yrg(target, (licensing.facade.product.TrialOptOut*)value.NativeValue);
            return target;
        }
        // With no value, the overload that takes no source is called instead of passing a null
        // pointer.
        yrg(target);
        return target;
    }

    /// <summary>
    /// Same Option-to-native shape as rts, here for PrePaidSubscription through yrf.
    /// </summary>
    internal static unsafe eka.hk* rtu(eka.hk* target, Option<NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.PrePaidSubscription> from)
    {
        if (from.HasValue)
        {
            NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.PrePaidSubscription value = from.Value;
            yrf(target, (licensing.facade.product.PrePaidSubscription*)value.NativeValue);
            return target;
        }
        yrf(target);
        return target;
    }

    /// <summary>
    /// Optional uint reader. When yqu returns true the result is empty; otherwise the 32 bits at
    /// the address from yqv are read as an int.
    /// </summary>
    internal static unsafe Nullable<uint> rtv(eka.he* from)
    {
        if (!yqu(from))
        {
            // In the default unchecked context the int-to-uint cast keeps the bit pattern, so a
            // stored -1 comes back as 4294967295.
            uint value = (uint)(*(int*)yqv(from));
            return new Nullable<uint>(value);
        }
        return default(Nullable<uint>);
    }

    /// <summary>
    /// Writes PasswordCheckStatistics through wkj. A present Option supplies its native pointer,
    /// and an absent one uses the no-source overload.
    /// </summary>
    internal static unsafe eka.bou* rty(eka.bou* target, Option<NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordCheckStatistics> from)
    {
        if (from.HasValue)
        {
            NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordCheckStatistics value = from.Value;
            wkj(target, (zalsalio_integration.storage_statistics.PasswordCheckStatistics*)value.NativeValue);
            return target;
        }
        wkj(target);
        return target;
    }

    /// <summary>
    /// Same writer shape for PasswordStatistics, through yrl.
    /// </summary>
    internal static unsafe eka.bot* rua(eka.bot* target, Option<NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordStatistics> from)
    {
        if (from.HasValue)
        {
            NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordStatistics value = from.Value;
            yrl(target, (zalsalio_integration.storage_statistics.PasswordStatistics*)value.NativeValue);
            return target;
        }
        yrl(target);
        return target;
    }

    /// <summary>
    /// Writes DocumentStatistics through yrk. The two yrk calls differ only in whether a source
    /// pointer is given.
    /// </summary>
    internal static unsafe eka.bos* ruc(eka.bos* target, Option<NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.DocumentStatistics> from)
    {
        if (from.HasValue)
        {
            NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.DocumentStatistics value = from.Value;
            yrk(target, (zalsalio_integration.storage_statistics.DocumentStatistics*)value.NativeValue);
            return target;
        }
        yrk(target);
        return target;
    }

    /// <summary>
    /// Optional ulong reader for eka.avx. When ypo returns true the result is null; otherwise the
    /// 64 bits at the address from ypp are read as a long.
    /// </summary>
    internal static unsafe Nullable<ulong> rur(eka.avx* from)
    {
        if (!ypo(from))
        {
            // In the unchecked context the long-to-ulong cast keeps the bits, so a stored
            // long.MinValue becomes 9223372036854775808.
            ulong value = (ulong)(*(long*)ypp(from));
            return new Nullable<ulong>(value);
        }
        return default(Nullable<ulong>);
    }

    /// <summary>
    /// Presence-first equality for eka.aum, using wcy as the presence test and ruu as the
    /// converter. It has the same three outcomes as rtk.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ruv(eka.aum* first, eka.aum* second)
    {
        if (!wcy(first) && !wcy(second))
        {
            return true;
        }
        if (wcy(first) != wcy(second))
        {
            return false;
        }
        EkaStruct firstValue = ruu(first);
        EkaStruct secondValue = ruu(second);
        return firstValue.Equals((object)secondValue);
    }

    /// <summary>
    /// Optional byte reader. When ypd returns true the result is empty; otherwise the address from
    /// ype is read directly as a byte, with no cast.
    /// </summary>
    internal static unsafe Nullable<byte> rvb(eka.bob* from)
    {
        if (!ypd(from))
        {
            byte value = *ype(from);
            return new Nullable<byte>(value);
        }
        return default(Nullable<byte>);
    }

    /// <summary>
    /// Writes RequestedLicenseExpiration through yqm. A present value passes its native pointer,
    /// and an absent one uses the no-source overload.
    /// </summary>
    internal static unsafe eka.gw* rvh(eka.gw* target, Option<NorveVia.Platform.NativeInterop.Eka.Bl.RequestedLicenseExpiration> from)
    {
        if (from.HasValue)
        {
            NorveVia.Platform.NativeInterop.Eka.Bl.RequestedLicenseExpiration value = from.Value;
            yqm(target, (bl.RequestedLicenseExpiration*)value.NativeValue);
            return target;
        }
        yqm(target);
        return target;
    }

    /// <summary>
    /// Writes NotificationSchedule through ynk, in the same shape as the other Option writers.
    /// </summary>
    internal static unsafe eka.bnm* rvp(eka.bnm* target, Option<NorveVia.Platform.NativeInterop.Eka.Ipm.NotificationSchedule> from)
    {
        if (from.HasValue)
        {
            NorveVia.Platform.NativeInterop.Eka.Ipm.NotificationSchedule value = from.Value;
            ynk(target, (ipm.NotificationSchedule*)value.NativeValue);
            return target;
        }
        ynk(target);
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rvq(eka.bjw* first, eka.bjw* second)
    {
        if (!vzn(first) && !vzn(second))
        {
            return true;
        }
        if (vzn(first) != vzn(second))
        {
            return false;
        }
        EkaStruct firstValue = rvk(first);
        EkaStruct secondValue = rvk(second);
        return firstValue.Equals((object)secondValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rvr(eka.bjv* first, eka.bjv* second)
    {
        if (!vzh(first) && !vzh(second))
        {
            return true;
        }
        if (vzh(first) != vzh(second))
        {
            return false;
        }
        EkaStruct firstValue = rvl(first);
        EkaStruct secondValue = rvl(second);
        return firstValue.Equals((object)secondValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rvs(eka.bju* first, eka.bju* second)
    {
        if (!vze(first) && !vze(second))
        {
            return true;
        }
        if (vze(first) != vze(second))
        {
            return false;
        }
        EkaStruct firstValue = rvm(first);
        EkaStruct secondValue = rvm(second);
        return firstValue.Equals((object)secondValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rvt(eka.bjt* first, eka.bjt* second)
    {
        if (!vzb(first) && !vzb(second))
        {
            return true;
        }
        if (vzb(first) != vzb(second))
        {
            return false;
        }
        EkaStruct firstValue = rvn(first);
        EkaStruct secondValue = rvn(second);
        return firstValue.Equals((object)secondValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rvv(eka.bjr* first, eka.bjr* second)
    {
        if (!vyu(first) && !vyu(second))
        {
            return true;
        }
        if (vyu(first) != vyu(second))
        {
            return false;
        }
        EkaStruct firstValue = rvu(first);
        EkaStruct secondValue = rvu(second);
        return firstValue.Equals((object)secondValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rvx(eka.bjq* first, eka.bjq* second)
    {
        if (!vyq(first) && !vyq(second))
        {
            return true;
        }
        if (vyq(first) != vyq(second))
        {
            return false;
        }
        EkaStruct firstValue = rvw(first);
        EkaStruct secondValue = rvw(second);
        return firstValue.Equals((object)secondValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rwa(eka.bjp* first, eka.bjp* second)
    {
        if (!vyn(first) && !vyn(second))
        {
            return true;
        }
        if (vyn(first) != vyn(second))
        {
            return false;
        }
        EkaStruct firstValue = rvy(first);
        EkaStruct secondValue = rvy(second);
        return firstValue.Equals((object)secondValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rwb(eka.bjo* first, eka.bjo* second)
    {
        if (!vyk(first) && !vyk(second))
        {
            return true;
        }
        if (vyk(first) != vyk(second))
        {
            return false;
        }
        EkaStruct firstValue = rvz(first);
        EkaStruct secondValue = rvz(second);
        return firstValue.Equals((object)secondValue);
    }

    /// <summary>
    /// Writes DriveTemperature through vvr. A present value passes its native pointer, and an
    /// absent one uses the no-source overload.
    /// </summary>
    internal static unsafe eka.bmf* rwf(eka.bmf* target, Option<NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor.DriveTemperature> from)
    {
        if (from.HasValue)
        {
            NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor.DriveTemperature value = from.Value;
            vvr(target, (bl.drive_health_monitor.DriveTemperature*)value.NativeValue);
            return target;
        }
        vvr(target);
        return target;
    }

    /// <summary>
    /// Writes DownloadErrorInfo through yik, in the same Option-to-native shape.
    /// </summary>
    internal static unsafe eka.bmo* rwo(eka.bmo* target, Option<NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.DownloadErrorInfo> from)
    {
        if (from.HasValue)
        {
            NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.DownloadErrorInfo value = from.Value;
            yik(target, (antimalware.patch_management.DownloadErrorInfo*)value.NativeValue);
            return target;
        }
        yik(target);
        return target;
    }

    /// <summary>
    /// Writes FaviconSize through ycl, in the same Option-to-native shape.
    /// </summary>
    internal static unsafe eka.ble* rxe(eka.ble* target, Option<NorveVia.Platform.NativeInterop.Eka.Bl.FaviconSize> from)
    {
        if (from.HasValue)
        {
            NorveVia.Platform.NativeInterop.Eka.Bl.FaviconSize value = from.Value;
            ycl(target, (bl.FaviconSize*)value.NativeValue);
            return target;
        }
        ycl(target);
        return target;
    }

    /// <summary>
    /// Unwraps the eka.bjk holder with xxu and passes the result to the rxk overload that builds
    /// the managed IKsnApprovalStorageWriter. The service locator goes through untouched.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageWriter rxk(eka.bjk* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return rxk(xxu(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Reader counterpart of rxk: xxt unwraps the holder and the rxl overload builds the managed
    /// reader.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageReader rxl(eka.bjj* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return rxl(xxt(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Turns an eka.ex holder into a managed IUnknownInterface. aaqm extracts the IObject pointer,
    /// and qry is called only when that pointer is not null.
    /// </summary>
    internal static unsafe IUnknownInterface rxq(eka.ex* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        eka.IObject* nativeObject = aaqm(value);
        IUnknownInterface result;
        if (nativeObject != null)
        {
            // qry receives the native object, the constant 0u and the caller's locator.
            result = qry(nativeObject, 0u, serviceLocatorForCreateLocalObjects);
        }
        else
        {
            // A null native object becomes a null managed reference rather than a wrapper.
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Returns the IObject pointer from vah with no conversion and no null check, unlike rxq.
    /// </summary>
    internal static unsafe eka.IObject* rxr(eka.ex* from)
    {
        return vah(from);
    }

    /// <summary>
    /// Unwraps with xxp and delegates to the rxs overload that builds IProductExitLockGuard.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLockGuard rxs(eka.bjc* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return rxs(xxp(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Unwraps with xxm and delegates to the rxu overload that builds
    /// IMultiProductNotificationLockGuard.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLockGuard rxu(eka.biy* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return rxu(xxm(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Managed view of an eka.ck value. aaui, the same presence test rtk uses, chooses between
    /// converting with ubc and returning null.
    /// </summary>
    internal static unsafe EkaStruct rxv(eka.ck* from)
    {
        EkaStruct result;
        if (aaui(from))
        {
            result = ubc(from);
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Returns the native interface pointer from xxk as is. No managed wrapper or service locator
    /// is involved, unlike the unwrap-and-delegate methods.
    /// </summary>
    internal static unsafe product.IModuleInventoryCallback* rya(eka.biu* from)
    {
        return xxk(from);
    }

    /// <summary>
    /// Unwraps with xxh and delegates to the ryb overload that builds IRequestController.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.IRequestController ryb(eka.bit* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ryb(xxh(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Returns the raw IAggregatedSettingsModifier pointer from xwy.
    /// </summary>
    internal static unsafe product_platform.IAggregatedSettingsModifier* ryp(eka.bil* from)
    {
        return xwy(from);
    }

    /// <summary>
    /// Unwraps with ycg and delegates to the ryq overload that builds IAsyncOperationController.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController ryq(eka.bik* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ryq(ycg(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Returns the raw ISideBySideProtectionCallback pointer from xwu.
    /// </summary>
    internal static unsafe product_platform.ISideBySideProtectionCallback* ryr(eka.bii* from)
    {
        return xwu(from);
    }

    /// <summary>
    /// Unwraps with xws and delegates to the rys overload that builds ICancellable.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ICancellable rys(eka.bih* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return rys(xws(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Unwraps with xwr and delegates to the ryt overload that builds IRequestCompleteCallback.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IRequestCompleteCallback ryt(eka.bie* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ryt(xwr(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Returns the raw IActionRequestResolver pointer from xwp.
    /// </summary>
    internal static unsafe product_platform.IActionRequestResolver* ryw(eka.bid* from)
    {
        return xwp(from);
    }

    /// <summary>
    /// Returns the raw queue callback pointer from xwl.
    /// </summary>
    internal static unsafe product_platform.IActionRequestResolverQueueCallback* ryy(eka.bib* from)
    {
        return xwl(from);
    }

    /// <summary>
    /// Unwraps with xwi and delegates to the ryz overload that builds IActionRequestResolverQueue.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueue ryz(eka.bia* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ryz(xwi(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFacade rzb(eka.bhy* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return rzb(xwh(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Unwraps with xwc and delegates to the rzf overload that builds IActivationHandler. The
    /// activation callbacks below are returned as raw pointers.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler rzf(eka.bht* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return rzf(xwc(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe bl.activation.IActivationStateChangedCallback* rzh(eka.bhu* from)
    {
        return xwa(from);
    }

    internal static unsafe bl.activation.ITrialAvailabilityCallback* rzk(eka.bhr* from)
    {
        return xvw(from);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateHolder rzm(eka.bhp* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return rzm(xvt(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe bl.reporting.IDailyActivityCallback* rzr(eka.bhn* from)
    {
        return xvs(from);
    }

    internal static unsafe bl.reporting.ILastActivityCallback* rzs(eka.bhm* from)
    {
        return xvr(from);
    }

    /// <summary>
    /// Unwraps with xvp and delegates to the rzt overload that builds IXmppReply. The client events
    /// in rzv stay a raw pointer.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IXmppReply rzt(eka.bhh* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return rzt(xvp(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe bl.IXmppClientEvents* rzv(eka.bhg* from)
    {
        return xvn(from);
    }

    internal static unsafe bl.sso.IUisTokenProviderCallback* rzz(eka.bhd* from)
    {
        return xvj(from);
    }

    internal static unsafe ipm.IFilteringParamsUpdateCallback* sab(eka.bha* from)
    {
        return xvf(from);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller saf(eka.bgw* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return saf(xuu(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.FileEncryption.ICryptoArchiveSession saq(eka.bgi* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return saq(xur(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe product.facade.IProfileStatisticsMonitorEvents* sat(eka.bge* from)
    {
        return xup(from);
    }

    internal static unsafe network_services.mailer.IMailer* sav(eka.bgb* from)
    {
        return xuk(from);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade.IThreatEnumeration saw(eka.bga* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return saw(xuj(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe app_core.facade.ISettingsModifier* say(eka.bfy* from)
    {
        return xuh(from);
    }

    /// <summary>
    /// Converts the eka.dx holder through yrr into a managed IServiceLocator. The locator argument
    /// is separate from the holder being converted and is passed through as is.
    /// </summary>
    internal static unsafe IServiceLocator saz(eka.dx* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return saz(yrr(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Unwraps with xue and delegates to the sba overload that builds the settings update
    /// transaction.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary.IUpdatableSettingsUpdateTransaction sba(eka.bfx* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sba(xue(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask sbb(eka.bfw* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sbb(xud(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession sbc(eka.bfv* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sbc(xuc(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController sbd(eka.bfu* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sbd(xub(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.ITaskType sbe(eka.bft* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sbe(xua(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe app_core.facade.IOnDemandTaskStateEvents* sbh(eka.bfr* from)
    {
        return xty(from);
    }

    internal static unsafe app_core.facade.IOnDemandTaskConfigEvents* sbk(eka.bfo* from)
    {
        return xtu(from);
    }

    /// <summary>
    /// Unwraps with xtr and delegates to the sbl overload that builds IMonitoringTask. Its config
    /// and state events are returned raw by sbo and sbq.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTask sbl(eka.bfm* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sbl(xtr(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe app_core.facade.IMonitoringTaskConfigEvents* sbo(eka.bfk* from)
    {
        return xtp(from);
    }

    internal static unsafe app_core.facade.IMonitoringTaskStateEvents* sbq(eka.bfh* from)
    {
        return xtm(from);
    }

    internal static unsafe product_platform.error_reporting.IReportingFilesCollectionObserver* sbu(eka.bfd* from)
    {
        return xtg(from);
    }

    internal static unsafe product_platform.error_reporting.ISendFilesCallback* sbw(eka.bfc* from)
    {
        return xtc(from);
    }

    internal static unsafe kiskes_common.authentication.IAuthenticationToken* sbx(eka.bfb* from)
    {
        return xsy(from);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IFeedbackSender sca(eka.bex* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sca(xst(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe bl.user_accounts_check.IUserAccountsCheckListener* scg(eka.ben* from)
    {
        return xsr(from);
    }

    internal static unsafe bl.user_accounts_check.IRefreshAccountBreachesListener* sci(eka.bem* from)
    {
        return xsn(from);
    }

    /// <summary>
    /// Unwraps with xsh and delegates to the scm overload that builds IContent. scn does the same
    /// for IContentArray through xsg.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent scm(eka.beg* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return scm(xsh(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray scn(eka.bed* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return scn(xsg(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe product_platform.ipm.IContentAsyncCallback* scq(eka.bec* from)
    {
        return xsd(from);
    }

    internal static unsafe product_platform.ipm.IContentUpdateNotification* scs(eka.beb* from)
    {
        return xrz(from);
    }

    internal static unsafe ipm.IExtendLicenseContentAsyncCallback* scw(eka.bdv* from)
    {
        return xru(from);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloader scy(eka.bdt* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return scy(xrp(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe kis.ui.IKlProductInstallationStateEvents* sda(eka.bds* from)
    {
        return xrn(from);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationService sdb(eka.bdr* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sdb(xrk(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AvpInstaller.IAvpInstaller sde(eka.bdn* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sde(xrd(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences sdf(eka.bdj* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sdf(xrb(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.INotificationSettingsFacade sdg(eka.aus* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sdg(ymx(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IUserUrlReservationGuard sdh(eka.bdh* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sdh(xra(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe bl.ISsoRequestResult* sdk(eka.bdc* from)
    {
        return xqx(from);
    }

    internal static unsafe klif.secure_touch.ISecureTouchHandler* sdn(eka.bda* from)
    {
        return xqt(from);
    }

    internal static unsafe bl.notification_center.INotificationsProviderEvents* sdr(eka.bcy* from)
    {
        return xqo(from);
    }

    /// <summary>
    /// Unwraps with xqk and delegates to the sds overload that builds INotificationsProvider. The
    /// subscription in sdt uses xql.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProvider sds(eka.bcx* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sds(xqk(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEventsSubscription sdt(eka.bcw* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sdt(xql(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Enum writer: the managed BackupFailAction is cast to the native Enum and stored through xqg.
    /// The cast keeps the underlying number, so each member maps to the native member with the same
    /// value. The target is returned for inline use.
    /// </summary>
    internal static unsafe eka.avw* sdz(eka.avw* target, NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask.BackupFailAction value)
    {
        xqg(target, (backup.oneshot_backup_task.backup_fail_action.Enum)value);
        return target;
    }

    internal static unsafe backup.facade.hdhm_task.IBackupTaskCallback* sed(eka.bct* from)
    {
        return xqd(from);
    }

    /// <summary>
    /// Unwraps with xqa and delegates to the see overload that builds IBackupTaskController.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController see(eka.bcs* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return see(xqa(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Stores the ReadFailAction through xpz after a number-preserving cast to the native enum,
    /// then returns the target.
    /// </summary>
    internal static unsafe eka.avy* seg(eka.avy* target, NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ReadFailAction value)
    {
        xpz(target, (backup.path_crawler.read_fail_action.Enum)value);
        return target;
    }

    /// <summary>
    /// Stores the FileFormatAction through xpy in the same way as seg, then returns the target.
    /// </summary>
    internal static unsafe eka.arp* seh(eka.arp* target, NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.FileFormatAction value)
    {
        xpy(target, (backup.path_crawler.file_format_action.Enum)value);
        return target;
    }

    internal static unsafe backup.path_crawler.ILocalFilesCrawlerCallback* sej(eka.bcq* from)
    {
        return xpv(from);
    }

    /// <summary>
    /// Unwraps with xps and delegates to the sek overload that builds ILocalFilesCrawler. Its
    /// callback is returned raw by sej.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler sek(eka.bcp* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sek(xps(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.IRestorableFilesView seo(eka.bco* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return seo(xpp(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Unwraps with xpo and delegates to the sep overload that builds IApplicationEnumerator.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator sep(eka.bcn* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sep(xpo(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings seq(eka.bcm* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return seq(xpm(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Unwraps with xpl and delegates to the sev overload that builds ISleepPostponementController.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISleepPostponementController sev(eka.bcj* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sev(xpl(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Unwraps with xpk and delegates to the sex overload that builds ISnapshotView.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView sex(eka.bch* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sex(xpk(value), serviceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// Unwraps with xpj and delegates to the sey overload that builds ISnapshotView2. As in every
    /// method of this kind, the service locator is passed along without change.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView2 sey(eka.bcg* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return sey(xpj(value), serviceLocatorForCreateLocalObjects);
    }
}
