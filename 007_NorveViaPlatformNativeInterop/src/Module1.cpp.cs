/*
 * Connects managed and native code through raw pointers. The thirteen *ToPointer methods each turn
 * a managed listener into an opaque pointer by allocating a weak GC handle. Each release method
 * calls a routine specific to its pointer type on the instance. It then passes the instance to
 * delete only when bit 0 of flags is set, and returns the address it was given. The assign, copy
 * and initialize helpers cast the target pointer to a layout type and forward it, with their other
 * arguments, to a shared routine. They return the target so a call can be used as an expression.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns the raw value of a new GCHandle, not the object's address, so native code holds a
    /// token that stays valid when the collector moves the object. GCHandle.FromIntPtr on this
    /// value recovers the handle, and its Target yields the listener.
    /// </summary>
    internal static unsafe void* PlcStorageEventsToPointer(NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageEvents events)
    {
        // A weak handle does not keep the listener reachable. If no other strong reference exists,
        // the collector may reclaim it, and Target then reads null. The cast chain uses GCHandle's
        // explicit conversion to IntPtr, then IntPtr to void*.
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        // Each call allocates a new handle, so converting the same listener twice gives two
        // different pointers. Each handle stays allocated until Free is called on the GCHandle
        // rebuilt from its value.
        return handle;
    }

    /// <summary>
    /// Uses the same weak-handle conversion as PlcStorageEventsToPointer; the parameter type limits
    /// the argument to ILicenseStateEvents implementations.
    /// </summary>
    internal static unsafe void* LicenseStateEventsToPointer(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ILicenseStateEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    /// <summary>
    /// A caller must keep its own strong reference to the IProfileStatisticsMonitorEvents object
    /// for as long as native code may use this pointer, because the weak handle alone does not keep
    /// it alive.
    /// </summary>
    internal static unsafe void* ProfileStatisticsEventsToPointer(NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProfileStatisticsMonitorEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    /// <summary>
    /// If the caller drops its only reference after registering, a later lookup through this
    /// pointer can find a handle whose Target is null rather than the password-request listener.
    /// </summary>
    internal static unsafe void* FdePasswordRequestEventsToPointer(NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.IFdePasswordRequestEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    /// <summary>
    /// The parameter is named events although its type is IPortableModeRequests; the body is the
    /// same weak GCHandle allocation as in the other converters.
    /// </summary>
    internal static unsafe void* PortableModeRequestsToPointer(NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableModeRequests events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    /// <summary>
    /// Returns an IntPtr-sized token whatever the listener type, so the native side cannot tell
    /// ICryptoArchiveEvents handles from the others by the value alone.
    /// </summary>
    internal static unsafe void* CryptoArchiveEventsToPointer(NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ICryptoArchiveEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    /// <summary>
    /// Each call creates a separate handle, so registering one IRemovableDriveEncryptionEvents
    /// instance in two places yields two handles that are released independently.
    /// </summary>
    internal static unsafe void* RemovableDriveEncryptionEventsToPointer(NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.IRemovableDriveEncryptionEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    internal static unsafe void* ChallengeResponseEventsToPointer(NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.IChallengeResponseFacadeEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    /// <summary>
    /// Shares the same weak-handle contract as the converters above; only the accepted interface,
    /// IPersonalCloudStatusEvents, differs.
    /// </summary>
    internal static unsafe void* PersonalCloudStatusEventsToPointer(NorveVia.Platform.NativeInterop.Eka.Product.IPersonalCloudStatusEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    internal static unsafe void* RollbackAvailabilityEventsToPointer(NorveVia.Platform.NativeInterop.Eka.Product.Update.IRollbackAvailabilityEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    /// <summary>
    /// Turns the IRaVpnTaskEvents listener into a handle value; GCHandle.FromIntPtr on that exact
    /// value is how the handle is reached again.
    /// </summary>
    internal static unsafe void* RaVpnTaskEventsToPointer(NorveVia.Platform.NativeInterop.Eka.Product.Ztna.IRaVpnTaskEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    internal static unsafe void* ComponentsStatisticsEventsToPointer(NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.IComponentsStatisticsEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    /// <summary>
    /// Last of the listener converters. On a 64-bit process the returned pointer is eight bytes
    /// wide, and on a 32-bit process four, whatever the interface.
    /// </summary>
    internal static unsafe void* DeviceStateEventsToPointer(NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.IDeviceStateEvents events)
    {
        void* handle = (void*)(IntPtr)GCHandle.Alloc(events, GCHandleType.Weak);
        return handle;
    }

    /// <summary>
    /// Reinterprets both InternalValue pointers as variant_t pointers for aboc, so aboc sees both
    /// blocks with the variant_t layout whatever InternalValue declares. Returns target unchanged
    /// so the result can serve as an operand, as in a chained assignment.
    /// </summary>
    internal static unsafe product_platform.notification_center.helpers.InternalValue* AssignInternalValue(product_platform.notification_center.helpers.InternalValue* target, product_platform.notification_center.helpers.InternalValue* source)
    {
        // target goes first and source second; only the pointer types change in the cast, the
        // addresses passed are the ones received.
        aboc((NativeLayouts.types.variant_t*)target, (NativeLayouts.types.variant_t*)source);
        return target;
    }

    /// <summary>
    /// Runs wad on the instance, then hands the memory to delete with 80 as its second argument
    /// only when bit 0 of flags is set. Example: flags 1 or 3 runs both steps. Flags 0 or 2 runs
    /// only wad and leaves the block allocated.
    /// </summary>
    internal static unsafe void* ReleaseResource(cResource* instance, uint flags)
    {
        // wad runs before any delete, so it always works on a block that is still allocated.
        wad(instance);
        // Only the lowest bit is tested, and every higher bit in flags is ignored here.
        if ((flags & 1) != 0)
            delete(instance, 80);
        // Returns the address passed in whether or not delete ran. When bit 0 was set, it names
        // storage already given to delete and must not be read through.
        return instance;
    }

    /// <summary>
    /// Casts the NativeBpi target to NativeCvf and passes it with both sources to abet, then
    /// returns target. InitializeCvh makes the same call for NativeCvh, so abet serves both types.
    /// </summary>
    internal static unsafe std.NativeBpi* InitializeBpi(std.NativeBpi* target, std.NativeCjs* first, std.NativeCrd* second)
    {
        // first and second keep their declared types; only target is reinterpreted before the
        // call.
        abet((std.NativeCvf*)target, first, second);
        return target;
    }

    /// <summary>
    /// Treats both SystemInfo blocks as NativeCharBuffer for vyg, target first, and returns target
    /// so the call can be nested in a larger expression.
    /// </summary>
    internal static unsafe ksn.stat.safe_banking_feedback.SystemInfo* CopySystemInfo(ksn.stat.safe_banking_feedback.SystemInfo* target, ksn.stat.safe_banking_feedback.SystemInfo* source)
    {
        vyg((NativeLayouts.types.NativeCharBuffer*)target, (NativeLayouts.types.NativeCharBuffer*)source);
        return target;
    }

    /// <summary>
    /// Follows the ReleaseResource shape but passes 32 as delete's second argument, as every
    /// numbered ReleaseNativeBlock method does. Each method pairs one record pointer type with its
    /// own routine, here abgm.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock01(NativeLayouts.Record10* instance, uint flags)
    {
        // There is no null check: a null instance goes straight to abgm and, if bit 0 is set, to
        // delete.
        abgm(instance);
        // Example: flags 0x5 gives (5 & 1) = 1, so delete runs. Flags 0x4 gives 0, and the block
        // stays allocated after abgm.
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Calls abgn rather than abgm. Because each parameter has its own pointer type, passing a
    /// record to the wrong ReleaseNativeBlock method fails to compile unless the caller casts.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock02(NativeLayouts.NativeRecord0732* instance, uint flags)
    {
        abgn(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock03(NativeLayouts.NativeRecord0742* instance, uint flags)
    {
        abgo(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock04(NativeLayouts.NativeRecord071* instance, uint flags)
    {
        abgp(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Calls abgq on a NativeRecord0132 and frees it with delete(instance, 32) only when flags is
    /// odd, since an odd value is exactly one with bit 0 set.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock05(NativeLayouts.NativeRecord0132* instance, uint flags)
    {
        abgq(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock06(NativeLayouts.NativeRecord1142* instance, uint flags)
    {
        abgr(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock07(NativeLayouts.NativeRecord023* instance, uint flags)
    {
        abgs(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock08(NativeLayouts.NativeRecord004* instance, uint flags)
    {
        abgt(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Example: flags 0xFFFFFFFF has bit 0 set, so abgu runs and then delete. Flags 0x80000000 has
    /// it clear, so only abgu runs.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock09(NativeLayouts.NativeRecord0702* instance, uint flags)
    {
        abgu(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock10(NativeLayouts.NativeRecord0152* instance, uint flags)
    {
        abgv(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock11(NativeLayouts.NativeRecord1332* instance, uint flags)
    {
        abgw(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock12(NativeLayouts.NativeRecord1302* instance, uint flags)
    {
        abgx(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// The steps match every other numbered release helper; only the record type and the routine,
    /// abgy, differ.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock13(NativeLayouts.Record162* instance, uint flags)
    {
        abgy(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock14(NativeLayouts.Record122* instance, uint flags)
    {
        abgz(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock15(NativeLayouts.Record132* instance, uint flags)
    {
        abha(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock16(NativeLayouts.Record142* instance, uint flags)
    {
        abhb(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock17(NativeLayouts.Record152* instance, uint flags)
    {
        abhc(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// The returned pointer equals instance even when delete ran, so callers comparing it with the
    /// original see them equal in both cases.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock18(NativeLayouts.NativeRecord006* instance, uint flags)
    {
        abhd(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock19(NativeLayouts.NativeRecord007* instance, uint flags)
    {
        abhe(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock20(NativeLayouts.NativeRecord034* instance, uint flags)
    {
        abhf(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock21(NativeLayouts.NativeRecord005* instance, uint flags)
    {
        abhg(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock22(NativeLayouts.NativeRecord0142* instance, uint flags)
    {
        abhh(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock23(NativeLayouts.NativeRecord1192* instance, uint flags)
    {
        abhi(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Calling this twice with bit 0 set hands the same address to delete twice; abhj and delete
    /// each see the pointer exactly as received.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock24(NativeLayouts.NativeRecord0762* instance, uint flags)
    {
        abhj(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock25(NativeLayouts.NativeRecord0772* instance, uint flags)
    {
        abhk(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock26(NativeLayouts.NativeRecord0752* instance, uint flags)
    {
        abhl(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock27(NativeLayouts.Record192* instance, uint flags)
    {
        abhm(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock28(NativeLayouts.Record182* instance, uint flags)
    {
        abhn(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock29(NativeLayouts.Record232* instance, uint flags)
    {
        abho(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock30(NativeLayouts.Record222* instance, uint flags)
    {
        abhp(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// abhq runs unconditionally; the flags value decides only whether delete follows.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock31(NativeLayouts.NativeRecord025* instance, uint flags)
    {
        abhq(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock32(NativeLayouts.NativeRecord069* instance, uint flags)
    {
        abhr(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock33(NativeLayouts.NativeRecord038* instance, uint flags)
    {
        abhs(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock34(NativeLayouts.NativeRecord0612* instance, uint flags)
    {
        abht(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock35(NativeLayouts.NativeRecord1162* instance, uint flags)
    {
        abhu(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock36(NativeLayouts.NativeRecord1152* instance, uint flags)
    {
        abhv(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock37(NativeLayouts.NativeRecord0562* instance, uint flags)
    {
        abhw(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Example: flags 2 is even, so abhx runs but delete does not, and the block remains the
    /// caller's to manage.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock38(NativeLayouts.NativeRecord1212* instance, uint flags)
    {
        abhx(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock39(NativeLayouts.NativeRecord1202* instance, uint flags)
    {
        abhy(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock40(NativeLayouts.NativeRecord043* instance, uint flags)
    {
        abhz(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock41(NativeLayouts.NativeRecord044* instance, uint flags)
    {
        abia(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock42(NativeLayouts.Record072* instance, uint flags)
    {
        abib(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock43(NativeLayouts.Record062* instance, uint flags)
    {
        abic(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock44(NativeLayouts.Record082* instance, uint flags)
    {
        abid(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Takes a Record09 pointer and calls abie before the optional delete with 32 as its second
    /// argument.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock45(NativeLayouts.Record09* instance, uint flags)
    {
        abie(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock46(NativeLayouts.Record112* instance, uint flags)
    {
        abif(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock47(NativeLayouts.Record172* instance, uint flags)
    {
        abig(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock48(NativeLayouts.NativeRecord036* instance, uint flags)
    {
        abih(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock49(NativeLayouts.NativeRecord057* instance, uint flags)
    {
        abii(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock50(NativeLayouts.NativeRecord037* instance, uint flags)
    {
        abij(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock51(NativeLayouts.NativeRecord052* instance, uint flags)
    {
        abik(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Example: flags 1 runs abil, then delete(instance, 32), and returns the same Record272
    /// address as a void pointer.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock52(NativeLayouts.Record272* instance, uint flags)
    {
        abil(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock53(NativeLayouts.Record262* instance, uint flags)
    {
        abim(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock54(NativeLayouts.NativeRecord1062* instance, uint flags)
    {
        abin(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock55(NativeLayouts.NativeRecord1072* instance, uint flags)
    {
        abio(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock56(NativeLayouts.NativeRecord053* instance, uint flags)
    {
        abip(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock57(NativeLayouts.NativeRecord1102* instance, uint flags)
    {
        abiq(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock58(NativeLayouts.NativeRecord1022* instance, uint flags)
    {
        abir(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// The return type is void* rather than the record pointer type, so a caller must cast it back
    /// to reuse it as a NativeRecord0922.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock59(NativeLayouts.NativeRecord0922* instance, uint flags)
    {
        abis(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock60(NativeLayouts.NativeRecord0592* instance, uint flags)
    {
        abit(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Calls wae, then passes 168 as delete's second argument when bit 0 is set; that is the
    /// largest such value in this file. Example: flags 1 runs wae followed by delete(instance,
    /// 168).
    /// </summary>
    internal static unsafe void* ReleaseApplication(cApplication* instance, uint flags)
    {
        // wae always runs first; a zero flags value stops here and returns the application pointer
        // with its block still allocated.
        wae(instance);
        if ((flags & 1) != 0)
            delete(instance, 168);
        return instance;
    }

    /// <summary>
    /// Passes target cast to NativeCvf to abet, the same routine InitializeBpi calls, with first
    /// and second unchanged, and returns target.
    /// </summary>
    internal static unsafe std.NativeCvh* InitializeCvh(std.NativeCvh* target, std.NativeCjs* first, std.NativeCrd* second)
    {
        abet((std.NativeCvf*)target, first, second);
        return target;
    }

    /// <summary>
    /// Calls war on the XmppMessageBase, then delete with 112 as its second argument when bit 0 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* ReleaseXmppMessage(ucp_xmpp.XmppMessageBase* instance, uint flags)
    {
        war(instance);
        if ((flags & 1) != 0)
            delete(instance, 112);
        return instance;
    }

    /// <summary>
    /// Calls vzz on the NativeIp, then delete with 80, the same value ReleaseResource uses, though
    /// the routine called before it differs.
    /// </summary>
    internal static unsafe void* ReleaseIp(NativeIp* instance, uint flags)
    {
        vzz(instance);
        if ((flags & 1) != 0)
            delete(instance, 80);
        return instance;
    }

    /// <summary>
    /// Unlike the other assign helpers, value arrives as a Record51 by value, not through a
    /// pointer. Changes made to it inside this method do not reach the caller's variable. target is
    /// cast to Record53 for abob and then returned.
    /// </summary>
    internal static unsafe NativeLayouts.text.detail.Record49* AssignTextDetail(NativeLayouts.text.detail.Record49* target, NativeLayouts.text.detail.Record51 value)
    {
        abob((NativeLayouts.text.detail.Record53*)target, value);
        return target;
    }

    /// <summary>
    /// Calls abjk before the optional delete(instance, 32); only bit 0 of flags matters.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock61(NativeLayouts.NativeRecord0412* instance, uint flags)
    {
        abjk(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock62(NativeLayouts.NativeRecord0682* instance, uint flags)
    {
        abjl(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock63(NativeLayouts.NativeRecord0642* instance, uint flags)
    {
        abjm(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock64(NativeLayouts.NativeRecord0022* instance, uint flags)
    {
        abjn(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock65(NativeLayouts.Record252* instance, uint flags)
    {
        abjo(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock66(NativeLayouts.NativeRecord1172* instance, uint flags)
    {
        abjp(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock67(NativeLayouts.NativeRecord0312* instance, uint flags)
    {
        abjq(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock68(NativeLayouts.NativeRecord1222* instance, uint flags)
    {
        abjr(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Example: flags 9 is binary 1001 with bit 0 set, so abjs runs and then delete. Flags 8 is
    /// 1000, so only abjs runs.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock69(NativeLayouts.NativeRecord0402* instance, uint flags)
    {
        abjs(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock70(NativeLayouts.NativeRecord0812* instance, uint flags)
    {
        abjt(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock71(NativeLayouts.NativeRecord0482* instance, uint flags)
    {
        abju(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock72(NativeLayouts.NativeRecord0462* instance, uint flags)
    {
        abjv(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock73(NativeLayouts.NativeRecord0472* instance, uint flags)
    {
        abjw(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock74(NativeLayouts.Record042* instance, uint flags)
    {
        abjx(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock75(NativeLayouts.Record052* instance, uint flags)
    {
        abjy(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// As with every method here, instance is not checked before abjz receives it.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock76(NativeLayouts.NativeRecord0662* instance, uint flags)
    {
        abjz(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock77(NativeLayouts.NativeRecord0652* instance, uint flags)
    {
        abka(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock78(NativeLayouts.NativeRecord0722* instance, uint flags)
    {
        abkb(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock79(NativeLayouts.NativeRecord0502* instance, uint flags)
    {
        abkc(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock80(NativeLayouts.NativeRecord0512* instance, uint flags)
    {
        abkd(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock81(NativeLayouts.NativeRecord0492* instance, uint flags)
    {
        abke(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock82(NativeLayouts.Record202* instance, uint flags)
    {
        abkf(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Calls abkg on the Record302; delete follows only for an odd flags value.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock83(NativeLayouts.Record302* instance, uint flags)
    {
        abkg(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock84(NativeLayouts.NativeRecord0112* instance, uint flags)
    {
        abkh(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock85(NativeLayouts.NativeRecord0122* instance, uint flags)
    {
        abki(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock86(NativeLayouts.NativeRecord0092* instance, uint flags)
    {
        abkj(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock87(NativeLayouts.NativeRecord0082* instance, uint flags)
    {
        abkk(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock88(NativeLayouts.NativeRecord0102* instance, uint flags)
    {
        abkl(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock89(NativeLayouts.NativeRecord0452* instance, uint flags)
    {
        abkm(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Example: flags 0 runs abkn only and returns the Record022 address, which still names
    /// allocated memory.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock90(NativeLayouts.Record022* instance, uint flags)
    {
        abkn(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock91(NativeLayouts.Record012* instance, uint flags)
    {
        abko(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock92(NativeLayouts.Record032* instance, uint flags)
    {
        abkp(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock93(NativeLayouts.Record242* instance, uint flags)
    {
        abkq(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock94(NativeLayouts.Record212* instance, uint flags)
    {
        abkr(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock95(NativeLayouts.NativeRecord0032* instance, uint flags)
    {
        abks(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock96(NativeLayouts.NativeRecord0792* instance, uint flags)
    {
        abkt(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Same two-step release with abku as the first step and 32 as delete's second argument.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock97(NativeLayouts.NativeRecord0802* instance, uint flags)
    {
        abku(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock98(NativeLayouts.NativeRecord1182* instance, uint flags)
    {
        abkv(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock99(NativeLayouts.NativeRecord1232* instance, uint flags)
    {
        abkw(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock100(NativeLayouts.Record312* instance, uint flags)
    {
        abkx(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock101(NativeLayouts.NativeRecord1132* instance, uint flags)
    {
        abky(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock102(NativeLayouts.NativeRecord1322* instance, uint flags)
    {
        abkz(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock103(NativeLayouts.NativeRecord0282* instance, uint flags)
    {
        abla(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Both the routine call and the optional delete get the original address; nothing is offset or
    /// adjusted in between.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock104(NativeLayouts.NativeRecord0292* instance, uint flags)
    {
        ablb(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock105(NativeLayouts.NativeRecord1252* instance, uint flags)
    {
        ablc(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock106(NativeLayouts.NativeRecord1272* instance, uint flags)
    {
        abld(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock107(NativeLayouts.NativeRecord1242* instance, uint flags)
    {
        able(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock108(NativeLayouts.NativeRecord0262* instance, uint flags)
    {
        ablf(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock109(NativeLayouts.NativeRecord0422* instance, uint flags)
    {
        ablg(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock110(NativeLayouts.NativeRecord1312* instance, uint flags)
    {
        ablh(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// Calls abli, then checks bit 0. Example: flags 3 gives (3 &amp; 1) = 1, so delete runs.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock111(NativeLayouts.NativeRecord0912* instance, uint flags)
    {
        abli(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock112(NativeLayouts.NativeRecord0172* instance, uint flags)
    {
        ablj(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock113(NativeLayouts.NativeRecord0162* instance, uint flags)
    {
        ablk(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock114(NativeLayouts.NativeRecord0222* instance, uint flags)
    {
        abll(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock115(NativeLayouts.NativeRecord0212* instance, uint flags)
    {
        ablm(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock116(NativeLayouts.NativeRecord0782* instance, uint flags)
    {
        abln(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock117(NativeLayouts.NativeRecord0332* instance, uint flags)
    {
        ablo(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// With bit 0 clear, this method has no effect beyond ablp, and the NativeRecord0352 block
    /// stays allocated.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock118(NativeLayouts.NativeRecord0352* instance, uint flags)
    {
        ablp(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock119(NativeLayouts.NativeRecord0182* instance, uint flags)
    {
        ablq(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    internal static unsafe void* ReleaseNativeBlock120(NativeLayouts.NativeRecord0672* instance, uint flags)
    {
        ablr(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }

    /// <summary>
    /// The last release helper calls abls on the NativeRecord0192, then delete with 32 only if
    /// flags is odd. Example: flags 7 frees the block; flags 6 leaves it allocated after abls.
    /// </summary>
    internal static unsafe void* ReleaseNativeBlock121(NativeLayouts.NativeRecord0192* instance, uint flags)
    {
        // abls runs before the flags test, so it sees the block whether or not it is freed
        // afterwards.
        abls(instance);
        if ((flags & 1) != 0)
            delete(instance, 32);
        return instance;
    }
}
