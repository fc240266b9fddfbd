/*
 * Converts values between native layout pointers and managed code. It reads optional native
 * scalars into Nullable values and compares pairs of optional native records. It writes managed
 * Option values and enums into caller-supplied native slots. It also turns native handles into
 * managed interface wrappers or hands back raw interface pointers. Each method is a stateless
 * adapter over helpers of the partial Module1 class, and no state is kept between calls. Marshal
 * and Set methods write into the slot l and return that same pointer, while Create methods chain a
 * native helper into a To converter that also receives the service locator.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// Return Type: void
    ///l: app_core::task_manager::v2::PragueStructureWrapper*
    internal static unsafe void ReleaseTaskManagerStructure(global::app_core.task_manager.v2.PragueStructureWrapper* l)
    {
        // The wrapper pointer is reinterpreted as a NativeRecord72 pointer with no conversion or
        // check, so both layouts are assumed to start at the same address. Passing the result to
        // vxy is the method's whole effect, and nothing is returned.
        vxy(((global::NativeLayouts.types.NativeRecord72*)(l)));
    }

    /// Return Type: OptionalStruct`Bool
    ///from: NativeLayouts::bcx*
    internal static unsafe System.Nullable<bool> ReadOptionalBool(global::NativeLayouts.bcx* from)
    {
        System.Nullable<bool> value;
        // The payload is read only when xem returns false; a true result skips the read and yields
        // an empty Nullable. ReadOptionalStruct uses the opposite polarity, where its helper
        // returning true means a value is present.
        if ((!(xem(from)) == true))
        {
            System.Nullable<bool> t = default(System.Nullable<bool>);
            // Only the first byte at xen's pointer is inspected, and any nonzero byte maps to
            // true, so 0x00 gives false while 0x01 and 0xFF both give true.
            t = (*((byte*)(xen(from))) != 0);
            // t was assigned a non-null value on the line above, so reading Value cannot throw
            // here; the temporary only re-wraps the same bool.
            value = t.Value;
            return value;
        }
        // Reached when xem returned true. The result has HasValue false, and xen is never called,
        // so no payload pointer is dereferenced on this path.
        value = new System.Nullable<bool>();
        return value;
    }

    /// Return Type: bool
    ///first: NativeLayouts::bdw*
    ///second: NativeLayouts::bdw*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalRecordsEqual(
        global::NativeLayouts.bdw* first, 
        global::NativeLayouts.bdw* second)
    {
        // When xbv returns false for both records, they are treated as equal without their
        // contents being read, so two empty optionals compare as true.
        if (((!(xbv(first)) 
                    && !(xbv(second))) 
                    == true))
        {
            return true;
        }
        // At least one side returned true from xbv to get here. If the two results differ,
        // presence differs and the answer is false, e.g. xbv(first) true with xbv(second) false.
        if ((xbv(first) 
                    != xbv(second)))
        {
            return false;
        }
        // Reached only when xbv returned true for both, so each record is converted by rpu and
        // compared through the object overload of Equals; the EkaStruct's own equality decides the
        // result.
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rpu(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rpu(second);
        return firstStruct.Equals((object)secondStruct);
    }

    /// Return Type: NativeLayouts::NativeScenarioHandle*
    ///l: NativeLayouts::NativeScenarioHandle*
    ///from: OptionalStruct`TrialOptOut
    internal static unsafe global::NativeLayouts.NativeScenarioHandle* MarshalTrialOptOut(
        global::NativeLayouts.NativeScenarioHandle* l, 
        global::NorveVia.UI.Framework.Eka.Optional.Option<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.TrialOptOut> from)
    {
        // For a present value, NativeValue is reinterpreted as a native TrialOptOut pointer and
        // passed to the two-argument zxp. This method does not copy or validate the pointer.
        if (from.HasValue)
        {
            global::licensing.facade.product.TrialOptOut* retPtr1 = ((global::licensing.facade.product.TrialOptOut*)(from.Value.NativeValue));
            zxp(l, retPtr1);
            return l;
        }
        // An empty Option takes the one-argument zxp overload, which receives only the
        // destination. Both branches return the same l, so callers can chain on the result whether
        // or not a value was present.
        zxp(l);
        return l;
    }

    /// Return Type: NativeLayouts::hg*
    ///l: NativeLayouts::hg*
    ///from: OptionalStruct`PrePaidSubscription
    internal static unsafe global::NativeLayouts.hg* MarshalPrePaidSubscription(
        global::NativeLayouts.hg* l, 
        global::NorveVia.UI.Framework.Eka.Optional.Option<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.PrePaidSubscription> from)
    {
        // Same shape as MarshalTrialOptOut: a present value's NativeValue is cast to a native
        // PrePaidSubscription pointer and written into l through the two-argument zxo.
        if (from.HasValue)
        {
            global::licensing.facade.product.PrePaidSubscription* retPtr1 = ((global::licensing.facade.product.PrePaidSubscription*)(from.Value.NativeValue));
            zxo(l, retPtr1);
            return l;
        }
        // The absent case calls zxo with the destination alone. The returned pointer is always the
        // l that was passed in, never a new allocation made here.
        zxo(l);
        return l;
    }

    /// Return Type: OptionalStruct`UI32
    ///from: NativeLayouts::hb*
    internal static unsafe System.Nullable<uint> ReadOptionalUInt(global::NativeLayouts.hb* from)
    {
        // Same read pattern as ReadOptionalBool, with the emptiness test done by zxf and the
        // payload pointer supplied by zxg.
        System.Nullable<uint> value;
        if ((!(zxf(from)) == true))
        {
            System.Nullable<uint> t = default(System.Nullable<uint>);
            // The four bytes at zxg's pointer are read as a signed int and then cast to uint. In
            // the default unchecked context the bit pattern is kept, so a stored -1 comes back as
            // 4294967295 while 5 stays 5.
            t = ((uint)(*((int*)(zxg(from)))));
            value = t.Value;
            return value;
        }
        // Reached when zxf returned true. zxg is not called, and the caller receives a Nullable
        // with HasValue false.
        value = new System.Nullable<uint>();
        return value;
    }

    /// Return Type: NativeLayouts::Record21*
    ///l: NativeLayouts::Record21*
    ///from: OptionalStruct`PasswordCheckStatistics
    internal static unsafe global::NativeLayouts.Record21* MarshalPasswordCheckStatistics(
        global::NativeLayouts.Record21* l, 
        global::NorveVia.UI.Framework.Eka.Optional.Option<global::NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordCheckStatistics> from)
    {
        // A present PasswordCheckStatistics hands its NativeValue, cast to the native statistics
        // pointer, to the two-argument zxx, which fills l.
        if (from.HasValue)
        {
            global::zalsalio_integration.storage_statistics.PasswordCheckStatistics* retPtr1 = ((global::zalsalio_integration.storage_statistics.PasswordCheckStatistics*)(from.Value.NativeValue));
            zxx(l, retPtr1);
            return l;
        }
        // Without a value only l goes to zxx. The same pointer is returned in both branches.
        zxx(l);
        return l;
    }

    /// Return Type: NativeLayouts::Record22*
    ///l: NativeLayouts::Record22*
    ///from: OptionalStruct`PasswordStatistics
    internal static unsafe global::NativeLayouts.Record22* MarshalPasswordStatistics(
        global::NativeLayouts.Record22* l, 
        global::NorveVia.UI.Framework.Eka.Optional.Option<global::NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordStatistics> from)
    {
        // Present values take the two-argument zxw with NativeValue reinterpreted as the native
        // PasswordStatistics pointer. The cast does not change the address.
        if (from.HasValue)
        {
            global::zalsalio_integration.storage_statistics.PasswordStatistics* retPtr1 = ((global::zalsalio_integration.storage_statistics.PasswordStatistics*)(from.Value.NativeValue));
            zxw(l, retPtr1);
            return l;
        }
        // The one-argument zxw handles the empty Option, and l is returned unchanged either way.
        zxw(l);
        return l;
    }

    /// Return Type: NativeLayouts::Record20*
    ///l: NativeLayouts::Record20*
    ///from: OptionalStruct`DocumentStatistics
    internal static unsafe global::NativeLayouts.Record20* MarshalDocumentStatistics(
        global::NativeLayouts.Record20* l, 
        global::NorveVia.UI.Framework.Eka.Optional.Option<global::NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.DocumentStatistics> from)
    {
        // DocumentStatistics follows the same present/absent split, using the two-argument zxv
        // when a value exists.
        if (from.HasValue)
        {
            global::zalsalio_integration.storage_statistics.DocumentStatistics* retPtr1 = ((global::zalsalio_integration.storage_statistics.DocumentStatistics*)(from.Value.NativeValue));
            zxv(l, retPtr1);
            return l;
        }
        // Empty input reaches the single-argument zxv, after which the caller's own slot l is
        // returned.
        zxv(l);
        return l;
    }

    /// Return Type: OptionalStruct`UI64
    ///from: NativeLayouts::Record28*
    internal static unsafe System.Nullable<ulong> ReadOptionalULong(global::NativeLayouts.Record28* from)
    {
        // Same pattern as the other scalar readers, with zvk deciding emptiness and zvl supplying
        // the payload address.
        System.Nullable<ulong> value;
        if ((!(zvk(from)) == true))
        {
            System.Nullable<ulong> t = default(System.Nullable<ulong>);
            // Eight bytes are read as a signed long and cast to ulong. In the default unchecked
            // context a stored -1 becomes 18446744073709551615, and non-negative values pass
            // through unchanged.
            t = ((ulong)(*((long*)(zvl(from)))));
            value = t.Value;
            return value;
        }
        // When zvk returns true, zvl is skipped and an empty Nullable is returned.
        value = new System.Nullable<ulong>();
        return value;
    }

    /// Return Type: OptionalStruct`UI8
    ///from: NativeLayouts::beu*
    internal static unsafe System.Nullable<byte> ReadOptionalByte(global::NativeLayouts.beu* from)
    {
        System.Nullable<byte> value;
        // Emptiness is decided by zvb with the same inverted sense: false means a byte is present.
        if ((!(zvb(from)) == true))
        {
            System.Nullable<byte> t = default(System.Nullable<byte>);
            // zvc already yields a byte pointer, so the value is taken without any cast or
            // widening; a stored 200 is returned as 200.
            t = *(zvc(from));
            value = t.Value;
            return value;
        }
        // Reached when zvb returned true. No payload is read, and HasValue is false.
        value = new System.Nullable<byte>();
        return value;
    }

    /// Return Type: NativeLayouts::gt*
    ///l: NativeLayouts::gt*
    ///from: OptionalStruct`RequestedLicenseExpiration
    internal static unsafe global::NativeLayouts.gt* MarshalRequestedLicenseExpiration(
        global::NativeLayouts.gt* l, 
        global::NorveVia.UI.Framework.Eka.Optional.Option<global::NorveVia.Platform.NativeInterop.Eka.Bl.RequestedLicenseExpiration> from)
    {
        // A present RequestedLicenseExpiration passes its NativeValue, cast to the native type's
        // pointer, to the two-argument zwz.
        if (from.HasValue)
        {
            global::bl.RequestedLicenseExpiration* retPtr1 = ((global::bl.RequestedLicenseExpiration*)(from.Value.NativeValue));
            zwz(l, retPtr1);
            return l;
        }
        // The empty case calls zwz with l only, and both paths return l.
        zwz(l);
        return l;
    }

    /// Return Type: NativeLayouts::Record17*
    ///l: NativeLayouts::Record17*
    ///from: OptionalStruct`NotificationSchedule
    internal static unsafe global::NativeLayouts.Record17* MarshalNotificationSchedule(
        global::NativeLayouts.Record17* l, 
        global::NorveVia.UI.Framework.Eka.Optional.Option<global::NorveVia.Platform.NativeInterop.Eka.Ipm.NotificationSchedule> from)
    {
        // A present NotificationSchedule reaches the two-argument zsa with its NativeValue cast to
        // the native schedule pointer.
        if (from.HasValue)
        {
            global::ipm.NotificationSchedule* retPtr1 = ((global::ipm.NotificationSchedule*)(from.Value.NativeValue));
            zsa(l, retPtr1);
            return l;
        }
        // Absent values use the single-argument zsa, and the destination pointer is handed back
        // unchanged.
        zsa(l);
        return l;
    }

    /// Return Type: bool
    ///first: NativeLayouts::bfd*
    ///second: NativeLayouts::bfd*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalBfdEqual(
        global::NativeLayouts.bfd* first, 
        global::NativeLayouts.bfd* second)
    {
        // Same equality scheme as AreOptionalRecordsEqual. When xby returns false for both bfd
        // records, the result is true without reading their contents.
        if (((!(xby(first)) 
                    && !(xby(second))) 
                    == true))
        {
            return true;
        }
        // A mismatch in the xby results means presence differs, so the records are unequal
        // whatever their contents hold.
        if ((xby(first) 
                    != xby(second)))
        {
            return false;
        }
        // Both sides passed xby, so rro converts each to an EkaStruct, and the object overload of
        // Equals compares the two.
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rro(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rro(second);
        return firstStruct.Equals((object)secondStruct);
    }

    /// Return Type: bool
    ///first: NativeLayouts::bfe*
    ///second: NativeLayouts::bfe*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalBfeEqual(
        global::NativeLayouts.bfe* first, 
        global::NativeLayouts.bfe* second)
    {
        // For bfe records the presence test is xbs. Two records for which it returns false count
        // as equal.
        if (((!(xbs(first)) 
                    && !(xbs(second))) 
                    == true))
        {
            return true;
        }
        // If xbs gives different answers for the two records, the method returns false before any
        // conversion is attempted.
        if ((xbs(first) 
                    != xbs(second)))
        {
            return false;
        }
        // rrp runs only when both records passed xbs. The comparison is delegated to
        // EkaStruct.Equals(object).
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rrp(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rrp(second);
        return firstStruct.Equals((object)secondStruct);
    }

    /// Return Type: bool
    ///first: NativeLayouts::bff*
    ///second: NativeLayouts::bff*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalBffEqual(
        global::NativeLayouts.bff* first, 
        global::NativeLayouts.bff* second)
    {
        // For bff records xbp is the presence test, and two records it rejects are equal by
        // definition here.
        if (((!(xbp(first)) 
                    && !(xbp(second))) 
                    == true))
        {
            return true;
        }
        // Differing xbp results end the comparison with false, e.g. one present and one absent
        // record.
        if ((xbp(first) 
                    != xbp(second)))
        {
            return false;
        }
        // Conversion through rrq happens only after presence matched on both sides, so rrq never
        // sees a record that failed xbp.
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rrq(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rrq(second);
        return firstStruct.Equals((object)secondStruct);
    }

    /// Return Type: bool
    ///first: NativeLayouts::bfg*
    ///second: NativeLayouts::bfg*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalBfgEqual(
        global::NativeLayouts.bfg* first, 
        global::NativeLayouts.bfg* second)
    {
        // For bfg records xbm is the presence test. Both returning false short-circuits to true.
        if (((!(xbm(first)) 
                    && !(xbm(second))) 
                    == true))
        {
            return true;
        }
        // One record passing xbm and the other failing gives false immediately.
        if ((xbm(first) 
                    != xbm(second)))
        {
            return false;
        }
        // rrr converts each record, and equality is then decided by the first EkaStruct's Equals
        // with the second boxed as object.
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rrr(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rrr(second);
        return firstStruct.Equals((object)secondStruct);
    }

    /// Return Type: bool
    ///first: NativeLayouts::bfi*
    ///second: NativeLayouts::bfi*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalBfiEqual(
        global::NativeLayouts.bfi* first, 
        global::NativeLayouts.bfi* second)
    {
        // For bfi records xbd is the presence test, with two records it rejects treated as equal.
        if (((!(xbd(first)) 
                    && !(xbd(second))) 
                    == true))
        {
            return true;
        }
        // A presence mismatch under xbd returns false without calling rry.
        if ((xbd(first) 
                    != xbd(second)))
        {
            return false;
        }
        // Both records passed xbd, so rry converts them and EkaStruct.Equals(object) decides the
        // result.
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rry(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rry(second);
        return firstStruct.Equals((object)secondStruct);
    }

    /// Return Type: bool
    ///first: NativeLayouts::bfj*
    ///second: NativeLayouts::bfj*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalBfjEqual(
        global::NativeLayouts.bfj* first, 
        global::NativeLayouts.bfj* second)
    {
        // For bfj records xaz is the presence test. Two records it rejects count as equal.
        if (((!(xaz(first)) 
                    && !(xaz(second))) 
                    == true))
        {
            return true;
        }
        // Different xaz answers mean one optional holds a value and the other does not, so the
        // method returns false.
        if ((xaz(first) 
                    != xaz(second)))
        {
            return false;
        }
        // rsa is reached only when xaz returned true for both, and the converted structs are
        // compared with Equals(object).
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rsa(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rsa(second);
        return firstStruct.Equals((object)secondStruct);
    }

    /// Return Type: bool
    ///first: NativeLayouts::bfk*
    ///second: NativeLayouts::bfk*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalBfkEqual(
        global::NativeLayouts.bfk* first, 
        global::NativeLayouts.bfk* second)
    {
        // For bfk records xaw is the presence test. When it returns false for both, the result is
        // true.
        if (((!(xaw(first)) 
                    && !(xaw(second))) 
                    == true))
        {
            return true;
        }
        // Unequal xaw results return false before rsc runs.
        if ((xaw(first) 
                    != xaw(second)))
        {
            return false;
        }
        // Both records are converted with rsc and compared through EkaStruct.Equals, so value
        // equality of the structs decides the result.
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rsc(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rsc(second);
        return firstStruct.Equals((object)secondStruct);
    }

    /// Return Type: bool
    ///first: NativeLayouts::bfl*
    ///second: NativeLayouts::bfl*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalBflEqual(
        global::NativeLayouts.bfl* first, 
        global::NativeLayouts.bfl* second)
    {
        // For bfl records xat is the presence test, and two records it rejects are equal.
        if (((!(xat(first)) 
                    && !(xat(second))) 
                    == true))
        {
            return true;
        }
        // Differing xat results mean differing presence, which yields false.
        if ((xat(first) 
                    != xat(second)))
        {
            return false;
        }
        // rsd converts both present records, and the object overload of Equals returns the final
        // answer.
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rsd(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rsd(second);
        return firstStruct.Equals((object)secondStruct);
    }

    /// Return Type: NativeLayouts::bfn*
    ///l: NativeLayouts::bfn*
    ///from: OptionalStruct`DriveTemperature
    internal static unsafe global::NativeLayouts.bfn* MarshalDriveTemperature(
        global::NativeLayouts.bfn* l, 
        global::NorveVia.UI.Framework.Eka.Optional.Option<global::NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor.DriveTemperature> from)
    {
        // A present DriveTemperature passes its NativeValue, cast to the native temperature
        // pointer, to the two-argument wxn.
        if (from.HasValue)
        {
            global::bl.drive_health_monitor.DriveTemperature* retPtr1 = ((global::bl.drive_health_monitor.DriveTemperature*)(from.Value.NativeValue));
            wxn(l, retPtr1);
            return l;
        }
        // An empty Option uses wxn with only l, and the same l is returned.
        wxn(l);
        return l;
    }

    /// Return Type: NativeLayouts::bgh*
    ///l: NativeLayouts::bgh*
    ///from: OptionalStruct`DownloadErrorInfo
    internal static unsafe global::NativeLayouts.bgh* MarshalDownloadErrorInfo(
        global::NativeLayouts.bgh* l, 
        global::NorveVia.UI.Framework.Eka.Optional.Option<global::NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.DownloadErrorInfo> from)
    {
        // A present DownloadErrorInfo reaches the two-argument zmi with its NativeValue
        // reinterpreted as the native error-info pointer.
        if (from.HasValue)
        {
            global::antimalware.patch_management.DownloadErrorInfo* retPtr1 = ((global::antimalware.patch_management.DownloadErrorInfo*)(from.Value.NativeValue));
            zmi(l, retPtr1);
            return l;
        }
        // Without a value only the destination is passed to zmi, and l is returned in both
        // branches.
        zmi(l);
        return l;
    }

    /// Return Type: NativeLayouts::bil*
    ///l: NativeLayouts::bil*
    ///from: OptionalStruct`FaviconSize
    internal static unsafe global::NativeLayouts.bil* MarshalFaviconSize(
        global::NativeLayouts.bil* l, 
        global::NorveVia.UI.Framework.Eka.Optional.Option<global::NorveVia.Platform.NativeInterop.Eka.Bl.FaviconSize> from)
    {
        // A present FaviconSize hands its NativeValue, cast to the native size pointer, to the
        // two-argument zeq.
        if (from.HasValue)
        {
            global::bl.FaviconSize* retPtr1 = ((global::bl.FaviconSize*)(from.Value.NativeValue));
            zeq(l, retPtr1);
            return l;
        }
        // The empty case calls zeq with l alone, and the caller gets back the pointer it passed.
        zeq(l);
        return l;
    }

    /// Return Type: IAuthorizationController
    ///value: NativeLayouts::NativeRecord083*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationController CreateAuthorizationController(
        global::NativeLayouts.NativeRecord083* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yzm's result and the unchanged service locator go to ToAuthorizationController, which
        // builds the managed interface. This method adds no null check, unlike
        // CreateUnknownInterface.
        return ToAuthorizationController(yzm(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: keyboard_authorization::IInputHandler*
    ///from: NativeLayouts::NativeRecord084*
    internal static unsafe global::keyboard_authorization.IInputHandler* GetInputHandlerPointer(global::NativeLayouts.NativeRecord084* from)
    {
        // yzk's pointer is returned unchanged. This method does no null check, wrapping or
        // reference-count change of its own.
        return yzk(from);
    }

    /// Return Type: IInputProcessor
    ///value: NativeLayouts::NativeRecord085*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputProcessor CreateInputProcessor(
        global::NativeLayouts.NativeRecord085* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // The native value passes through yzh, and ToInputProcessor then builds the managed
        // processor using the same locator the caller supplied.
        return ToInputProcessor(yzh(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: ICryptoArchiveSession
    ///value: NativeLayouts::NativeRecord076*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.FileEncryption.ICryptoArchiveSession CreateCryptoArchiveSession(
        global::NativeLayouts.NativeRecord076* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yzg's output goes straight to ToCryptoArchiveSession together with the locator, and the
        // converter's result is returned unchanged.
        return ToCryptoArchiveSession(yzg(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: EkaStruct
    ///from: NativeLayouts::NativeObject*
    internal static unsafe NorveVia.Platform.NativeInterop.Details.EkaStruct ReadOptionalStruct(
        global::NativeLayouts.NativeObject* from)
    {
        // The local starts unassigned and is set on exactly one branch below before being
        // returned.
        NorveVia.Platform.NativeInterop.Details.EkaStruct value;
        // Here a true result from absh means a value is present, the opposite sense from
        // ReadOptionalBool and the other scalar readers.
        if (absh(from))
        {
            // uyl performs the conversion only on the present branch, so it is never called for an
            // absent optional.
            value = uyl(from);
        }
        else
        {
            // Absence is reported as a null reference rather than an empty Nullable, which the
            // compiler accepts only because EkaStruct is a reference type. Callers must test for
            // null before use.
            value = null;
        }
        return value;
    }

    /// Return Type: product::facade::IProfileStatisticsMonitorEvents*
    ///from: NativeLayouts::bir*
    internal static unsafe global::product.facade.IProfileStatisticsMonitorEvents* GetProfileStatisticsMonitorPointer(global::NativeLayouts.bir* from)
    {
        // yze's pointer goes back to the caller as is. No managed wrapper is created for these
        // event interfaces.
        return yze(from);
    }

    /// Return Type: IKsnApprovalStorageWriter
    ///value: NativeLayouts::bit*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageWriter CreateKsnApprovalStorageWriter(
        global::NativeLayouts.bit* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yzb's intermediate and the locator feed ToKsnApprovalStorageWriter, whose result is
        // returned with nothing added here.
        return ToKsnApprovalStorageWriter(yzb(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IKsnApprovalStorageReader
    ///value: NativeLayouts::biu*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageReader CreateKsnApprovalStorageReader(
        global::NativeLayouts.biu* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // The reader counterpart uses yza, then ToKsnApprovalStorageReader with the same locator
        // argument.
        return ToKsnApprovalStorageReader(yza(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IUnknownInterface
    ///value: NativeLayouts::NativeBlock39*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface CreateUnknownInterface(
        global::NativeLayouts.NativeBlock39* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // aboj's result is kept in a local so it can be tested before conversion. This is the only
        // Create method here that guards its intermediate against null.
        global::NativeLayouts.IObject* temp = aboj(value);
        if ((temp != null))
        {
            // rpf receives the IObject pointer, the constant 0u and the locator. The 0u is fixed
            // in this method and cannot be chosen by the caller.
            return rpf(temp, 0u, serviceLocatorForCreateLocalObjects);
        }
        // A null from aboj yields a null interface, and rpf is never called on that path.
        return null;
    }

    /// Return Type: NativeLayouts::IObject*
    ///from: NativeLayouts::NativeBlock39*
    internal static unsafe global::NativeLayouts.IObject* GetObjectPointer(global::NativeLayouts.NativeBlock39* from)
    {
        // Takes the same NativeBlock39 layout as CreateUnknownInterface but goes through vyn
        // instead of aboj, returning the raw pointer without the null test or rpf wrapping.
        return vyn(from);
    }

    /// Return Type: IProductExitLockGuard
    ///value: NativeLayouts::biv*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLockGuard CreateProductExitLockGuard(
        global::NativeLayouts.biv* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yyz extracts the intermediate that ToProductExitLockGuard turns into the managed guard,
        // with the locator passed along unchanged.
        return ToProductExitLockGuard(yyz(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IMultiProductNotificationLockGuard
    ///value: NativeLayouts::biw*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLockGuard CreateMultiProductNotificationLockGuard(
        global::NativeLayouts.biw* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yyy's result goes through ToMultiProductNotificationLockGuard with the caller's locator.
        return ToMultiProductNotificationLockGuard(yyy(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: product::IModuleInventoryCallback*
    ///from: NativeLayouts::bix*
    internal static unsafe global::product.IModuleInventoryCallback* GetModuleInventoryCallbackPointer(global::NativeLayouts.bix* from)
    {
        // Returns yyw's pointer directly, so callers get the native callback interface rather than
        // a managed wrapper.
        return yyw(from);
    }

    /// Return Type: IRequestController
    ///value: NativeLayouts::biy*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.IRequestController CreateRequestController(
        global::NativeLayouts.biy* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yyt's result and the locator go to ToRequestController, and that converter's value is
        // returned.
        return ToRequestController(yyt(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: product_platform::IAggregatedSettingsModifier*
    ///from: NativeLayouts::biz*
    internal static unsafe global::product_platform.IAggregatedSettingsModifier* GetAggregatedSettingsModifierPointer(global::NativeLayouts.biz* from)
    {
        // yyr's result is passed through untouched, giving the caller the native settings-modifier
        // interface pointer.
        return yyr(from);
    }

    /// Return Type: IAsyncOperationController
    ///value: NativeLayouts::NativeBlock36*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController CreateAsyncOperationController(
        global::NativeLayouts.NativeBlock36* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // zeh supplies the intermediate for ToAsyncOperationController, and the locator is passed
        // straight through.
        return ToAsyncOperationController(zeh(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: product_platform::ISideBySideProtectionCallback*
    ///from: NativeLayouts::bjc*
    internal static unsafe global::product_platform.ISideBySideProtectionCallback* GetSideBySideProtectionCallbackPointer(global::NativeLayouts.bjc* from)
    {
        // Returns yyo's pointer as is, with no conversion on the managed side.
        return yyo(from);
    }

    /// Return Type: ICancellable
    ///value: NativeLayouts::NativeBlock37*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ICancellable CreateCancellable(
        global::NativeLayouts.NativeBlock37* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yym's result and the locator feed ToCancellable, which produces the managed
        // ICancellable.
        return ToCancellable(yym(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IRequestCompleteCallback
    ///value: NativeLayouts::NativeHandle009*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IRequestCompleteCallback CreateRequestCompleteCallback(
        global::NativeLayouts.NativeHandle009* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yyl's intermediate goes to ToRequestCompleteCallback together with the same locator.
        return ToRequestCompleteCallback(yyl(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: product_platform::IActionRequestResolver*
    ///from: NativeLayouts::bjf*
    internal static unsafe global::product_platform.IActionRequestResolver* GetActionRequestResolverPointer(global::NativeLayouts.bjf* from)
    {
        // yyj's pointer is returned unchanged to the caller.
        return yyj(from);
    }

    /// Return Type: product_platform::IActionRequestResolverQueueCallback*
    ///from: NativeLayouts::bjg*
    internal static unsafe global::product_platform.IActionRequestResolverQueueCallback* GetActionRequestResolverQueueCallbackPointer(global::NativeLayouts.bjg* from)
    {
        // The queue callback pointer from yyf is handed back without wrapping.
        return yyf(from);
    }

    /// Return Type: IActionRequestResolverQueue
    ///value: NativeLayouts::bjh*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueue CreateActionRequestResolverQueue(
        global::NativeLayouts.bjh* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yyc's result is converted by ToActionRequestResolverQueue using the caller's locator.
        return ToActionRequestResolverQueue(yyc(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IClientSessionFacade
    ///value: NativeLayouts::bji*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFacade CreateClientSessionFacade(
        global::NativeLayouts.bji* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yyb's output and the locator go to ToClientSessionFacade, whose result is returned
        // directly.
        return ToClientSessionFacade(yyb(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IActivationHandler
    ///value: NativeLayouts::NativeHandle103*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler CreateActivationHandler(
        global::NativeLayouts.NativeHandle103* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yya feeds ToActivationHandler, with the locator passed through unchanged.
        return ToActivationHandler(yya(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: bl::activation::IActivationStateChangedCallback*
    ///from: NativeLayouts::NativeHandle104*
    internal static unsafe global::bl.activation.IActivationStateChangedCallback* GetActivationStateChangedCallbackPointer(global::NativeLayouts.NativeHandle104* from)
    {
        // yxy's pointer is returned unchanged; this method builds no managed object.
        return yxy(from);
    }

    /// Return Type: bl::activation::ITrialAvailabilityCallback*
    ///from: NativeLayouts::NativeHandle105*
    internal static unsafe global::bl.activation.ITrialAvailabilityCallback* GetTrialAvailabilityCallbackPointer(global::NativeLayouts.NativeHandle105* from)
    {
        // Returns the native callback pointer obtained from yxu, unchanged.
        return yxu(from);
    }

    /// Return Type: IStartupScenarioStateHolder
    ///value: NativeLayouts::NativeHandle088*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateHolder CreateStartupScenarioStateHolder(
        global::NativeLayouts.NativeHandle088* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yxr's result becomes the managed state holder via ToStartupScenarioStateHolder and the
        // caller's locator.
        return ToStartupScenarioStateHolder(yxr(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: bl::reporting::IDailyActivityCallback*
    ///from: NativeLayouts::NativeBlock7*
    internal static unsafe global::bl.reporting.IDailyActivityCallback* GetDailyActivityCallbackPointer(global::NativeLayouts.NativeBlock7* from)
    {
        // yxq's pointer goes back to the caller unchanged.
        return yxq(from);
    }

    /// Return Type: bl::reporting::ILastActivityCallback*
    ///from: NativeLayouts::NativeBlock8*
    internal static unsafe global::bl.reporting.ILastActivityCallback* GetLastActivityCallbackPointer(global::NativeLayouts.NativeBlock8* from)
    {
        // yxp's result is returned directly, with no null check.
        return yxp(from);
    }

    /// Return Type: IXmppReply
    ///value: NativeLayouts::NativeHandle098*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IXmppReply CreateXmppReply(
        global::NativeLayouts.NativeHandle098* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yxo's intermediate and the locator go to ToXmppReply.
        return ToXmppReply(yxo(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: bl::IXmppClientEvents*
    ///from: NativeLayouts::NativeHandle096*
    internal static unsafe global::bl.IXmppClientEvents* GetXmppClientEventsPointer(global::NativeLayouts.NativeHandle096* from)
    {
        // The events pointer from yxm is returned without wrapping.
        return yxm(from);
    }

    /// Return Type: bl::sso::IUisTokenProviderCallback*
    ///from: NativeLayouts::NativeBlock11*
    internal static unsafe global::bl.sso.IUisTokenProviderCallback* GetUisTokenProviderCallbackPointer(global::NativeLayouts.NativeBlock11* from)
    {
        // yxi's pointer is passed through untouched.
        return yxi(from);
    }

    /// Return Type: ipm::IFilteringParamsUpdateCallback*
    ///from: NativeLayouts::NativeRecord080*
    internal static unsafe global::ipm.IFilteringParamsUpdateCallback* GetFilteringParamsUpdateCallbackPointer(global::NativeLayouts.NativeRecord080* from)
    {
        // Returns yxe's native callback pointer as is.
        return yxe(from);
    }

    /// Return Type: bl::ISecureInputCallback*
    ///from: NativeLayouts::NativeHandle083*
    internal static unsafe global::bl.ISecureInputCallback* GetSecureInputCallbackPointer(global::NativeLayouts.NativeHandle083* from)
    {
        // yxa's result is returned unchanged.
        return yxa(from);
    }

    /// Return Type: IAccessControl
    ///value: NativeLayouts::NativeHandle021*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessControl CreateAccessControl(
        global::NativeLayouts.NativeHandle021* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ywx's intermediate is converted by ToAccessControl with the supplied locator.
        return ToAccessControl(ywx(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: app_ctrl::avstream_monitor::IAccessNotifyEvents*
    ///from: NativeLayouts::NativeHandle022*
    internal static unsafe global::app_ctrl.avstream_monitor.IAccessNotifyEvents* GetAccessNotifyEventsPointer(global::NativeLayouts.NativeHandle022* from)
    {
        // ywv's pointer is returned directly to the caller.
        return ywv(from);
    }

    /// Return Type: IKlProductInstaller
    ///value: NativeLayouts::NativeRecord090*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller CreateProductInstaller(
        global::NativeLayouts.NativeRecord090* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yws feeds ToKlProductInstaller, and the locator is forwarded unchanged.
        return ToKlProductInstaller(yws(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: network_services::mailer::IMailer*
    ///from: NativeLayouts::NativeRecord126*
    internal static unsafe global::network_services.mailer.IMailer* GetMailerPointer(global::NativeLayouts.NativeRecord126* from)
    {
        // ywr's mailer pointer is returned without conversion.
        return ywr(from);
    }

    /// Return Type: IThreatEnumeration
    ///value: NativeLayouts::Int64Block003*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade.IThreatEnumeration CreateThreatEnumeration(
        global::NativeLayouts.Int64Block003* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ywq's result and the locator go to ToThreatEnumeration.
        return ToThreatEnumeration(ywq(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: app_core::facade::ISettingsModifier*
    ///from: NativeLayouts::NativeHandle006*
    internal static unsafe global::app_core.facade.ISettingsModifier* GetSettingsModifierPointer(global::NativeLayouts.NativeHandle006* from)
    {
        // ywo's pointer is handed back unchanged.
        return ywo(from);
    }

    /// Return Type: IServiceLocator
    ///value: NativeLayouts::NativeDataHandleV2*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator CreateServiceLocator(
        global::NativeLayouts.NativeDataHandleV2* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // zyd's intermediate is turned into a managed service locator by ToServiceLocator. The
        // incoming native locator is only an argument to that conversion and is not itself
        // returned.
        return ToServiceLocator(zyd(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IUpdatableSettingsUpdateTransaction
    ///value: NativeLayouts::NativeHandle007*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary.IUpdatableSettingsUpdateTransaction CreateSettingsUpdateTransaction(
        global::NativeLayouts.NativeHandle007* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ywl's result goes through ToUpdatableSettingsUpdateTransaction with the caller's
        // locator.
        return ToUpdatableSettingsUpdateTransaction(ywl(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IOnDemandTask
    ///value: NativeLayouts::Int64Block027*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask CreateOnDemandTask(
        global::NativeLayouts.Int64Block027* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ywk feeds ToOnDemandTask, and the locator is passed through.
        return ToOnDemandTask(ywk(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IOnDemandTaskSession
    ///value: NativeLayouts::Int64Block030*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession CreateOnDemandTaskSession(
        global::NativeLayouts.Int64Block030* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ywj's intermediate becomes the managed session via ToOnDemandTaskSession.
        return ToOnDemandTaskSession(ywj(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IOnDemandTaskSessionController
    ///value: NativeLayouts::NativeHandle001*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController CreateOnDemandTaskSessionController(
        global::NativeLayouts.NativeHandle001* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ywi's result and the locator go to ToOnDemandTaskSessionController.
        return ToOnDemandTaskSessionController(ywi(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: ITaskType
    ///value: NativeLayouts::NativeHandle008*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.ITaskType CreateTaskType(
        global::NativeLayouts.NativeHandle008* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ywh feeds ToTaskType with the same locator argument.
        return ToTaskType(ywh(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: app_core::facade::IOnDemandTaskStateEvents*
    ///from: NativeLayouts::NativeHandle002*
    internal static unsafe global::app_core.facade.IOnDemandTaskStateEvents* GetOnDemandTaskStateEventsPointer(global::NativeLayouts.NativeHandle002* from)
    {
        // Returns ywf's events pointer unchanged.
        return ywf(from);
    }

    /// Return Type: app_core::facade::IOnDemandTaskConfigEvents*
    ///from: NativeLayouts::Int64Block028*
    internal static unsafe global::app_core.facade.IOnDemandTaskConfigEvents* GetOnDemandTaskConfigEventsPointer(global::NativeLayouts.Int64Block028* from)
    {
        // ywb's pointer is returned directly.
        return ywb(from);
    }

    /// Return Type: IMonitoringTask
    ///value: NativeLayouts::Int64Block022*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTask CreateMonitoringTask(
        global::NativeLayouts.Int64Block022* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yvy's intermediate is converted by ToMonitoringTask with the caller's locator.
        return ToMonitoringTask(yvy(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: app_core::facade::IMonitoringTaskConfigEvents*
    ///from: NativeLayouts::Int64Block023*
    internal static unsafe global::app_core.facade.IMonitoringTaskConfigEvents* GetMonitoringTaskConfigEventsPointer(global::NativeLayouts.Int64Block023* from)
    {
        // yvw's pointer is handed back without wrapping.
        return yvw(from);
    }

    /// Return Type: app_core::facade::IMonitoringTaskStateEvents*
    ///from: NativeLayouts::Int64Block025*
    internal static unsafe global::app_core.facade.IMonitoringTaskStateEvents* GetMonitoringTaskStateEventsPointer(global::NativeLayouts.Int64Block025* from)
    {
        // yvt's result is returned unchanged.
        return yvt(from);
    }

    /// Return Type: kiskes_common::authentication::IAuthenticationToken*
    ///from: NativeLayouts::NativeRecord106*
    internal static unsafe global::kiskes_common.authentication.IAuthenticationToken* GetAuthenticationTokenPointer(global::NativeLayouts.NativeRecord106* from)
    {
        // Returns yvq's token pointer as is, without wrapping it.
        return yvq(from);
    }

    /// Return Type: IFeedbackSender
    ///value: NativeLayouts::bku*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IFeedbackSender CreateFeedbackSender(
        global::NativeLayouts.bku* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yvp feeds ToFeedbackSender, and the locator is forwarded unchanged.
        return ToFeedbackSender(yvp(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: bl::user_accounts_check::IUserAccountsCheckListener*
    ///from: NativeLayouts::NativeBlock15*
    internal static unsafe global::bl.user_accounts_check.IUserAccountsCheckListener* GetUserAccountsCheckListenerPointer(global::NativeLayouts.NativeBlock15* from)
    {
        // yvn's listener pointer is returned directly.
        return yvn(from);
    }

    /// Return Type: bl::user_accounts_check::IRefreshAccountBreachesListener*
    ///from: NativeLayouts::NativeBlock14*
    internal static unsafe global::bl.user_accounts_check.IRefreshAccountBreachesListener* GetRefreshAccountBreachesListenerPointer(global::NativeLayouts.NativeBlock14* from)
    {
        // yvj's result is passed through untouched.
        return yvj(from);
    }

    /// Return Type: IContent
    ///value: NativeLayouts::bky*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent CreateIpmContent(
        global::NativeLayouts.bky* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yvg's intermediate becomes the managed content object via ToIpmContent.
        return ToIpmContent(yvg(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IContentArray
    ///value: NativeLayouts::bkz*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray CreateIpmContentArray(
        global::NativeLayouts.bkz* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yvf's result and the locator go to ToIpmContentArray.
        return ToIpmContentArray(yvf(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: product_platform::ipm::IContentAsyncCallback*
    ///from: NativeLayouts::bla*
    internal static unsafe global::product_platform.ipm.IContentAsyncCallback* GetIpmContentAsyncCallbackPointer(global::NativeLayouts.bla* from)
    {
        // Returns yvd's callback pointer unchanged.
        return yvd(from);
    }

    /// Return Type: product_platform::ipm::IContentUpdateNotification*
    ///from: NativeLayouts::blb*
    internal static unsafe global::product_platform.ipm.IContentUpdateNotification* GetIpmContentUpdateNotificationPointer(global::NativeLayouts.blb* from)
    {
        // yuz's pointer is returned as is.
        return yuz(from);
    }

    /// Return Type: ipm::IExtendLicenseContentAsyncCallback*
    ///from: NativeLayouts::NativeRecord079*
    internal static unsafe global::ipm.IExtendLicenseContentAsyncCallback* GetExtendLicenseContentAsyncCallbackPointer(global::NativeLayouts.NativeRecord079* from)
    {
        // yuv's result goes back to the caller without conversion.
        return yuv(from);
    }

    /// Return Type: product_platform::error_reporting::IReportingFilesCollectionObserver*
    ///from: NativeLayouts::ble*
    internal static unsafe global::product_platform.error_reporting.IReportingFilesCollectionObserver* GetReportingFilesCollectionObserverPointer(global::NativeLayouts.ble* from)
    {
        // Returns yur's observer pointer unchanged.
        return yur(from);
    }

    /// Return Type: product_platform::error_reporting::ISendFilesCallback*
    ///from: NativeLayouts::blf*
    internal static unsafe global::product_platform.error_reporting.ISendFilesCallback* GetSendFilesCallbackPointer(global::NativeLayouts.blf* from)
    {
        // yun's pointer is handed back directly.
        return yun(from);
    }

    /// Return Type: IKlProductDownloader
    ///value: NativeLayouts::NativeRecord088*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloader CreateProductDownloader(
        global::NativeLayouts.NativeRecord088* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yuk feeds ToKlProductDownloader with the caller's locator.
        return ToKlProductDownloader(yuk(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: kis::ui::IKlProductInstallationStateEvents*
    ///from: NativeLayouts::NativeRecord089*
    internal static unsafe global::kis.ui.IKlProductInstallationStateEvents* GetProductInstallationStateEventsPointer(global::NativeLayouts.NativeRecord089* from)
    {
        // yui's events pointer is returned unchanged.
        return yui(from);
    }

    /// Return Type: IKlProductIntegrationService
    ///value: NativeLayouts::NativeRecord091*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationService CreateProductIntegrationService(
        global::NativeLayouts.NativeRecord091* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yuf's intermediate is converted by ToKlProductIntegrationService.
        return ToKlProductIntegrationService(yuf(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IAvpInstaller
    ///value: NativeLayouts::NativeHandle025*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.AvpInstaller.IAvpInstaller CreateAvpInstaller(
        global::NativeLayouts.NativeHandle025* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yue's result and the locator go to ToAvpInstaller.
        return ToAvpInstaller(yue(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IIpmUserPreferences
    ///value: NativeLayouts::blk*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences CreateIpmUserPreferences(
        global::NativeLayouts.blk* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yud feeds ToIpmUserPreferences, and the locator is passed through unchanged.
        return ToIpmUserPreferences(yud(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: INotificationSettingsFacade
    ///value: NativeLayouts::bbg*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.INotificationSettingsFacade CreateNotificationSettingsFacade(
        global::NativeLayouts.bbg* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // zqy's intermediate becomes the managed facade via ToNotificationSettingsFacade.
        return ToNotificationSettingsFacade(zqy(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IUserUrlReservationGuard
    ///value: NativeLayouts::NativeHandle095*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IUserUrlReservationGuard CreateUserUrlReservationGuard(
        global::NativeLayouts.NativeHandle095* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yuc's result is converted by ToUserUrlReservationGuard with the same locator.
        return ToUserUrlReservationGuard(yuc(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: bl::ISsoRequestResult*
    ///from: NativeLayouts::NativeHandle085*
    internal static unsafe global::bl.ISsoRequestResult* GetSsoRequestResultPointer(global::NativeLayouts.NativeHandle085* from)
    {
        // Returns yua's result pointer unchanged.
        return yua(from);
    }

    /// Return Type: klif::secure_touch::ISecureTouchHandler*
    ///from: NativeLayouts::NativeRecord107*
    internal static unsafe global::klif.secure_touch.ISecureTouchHandler* GetSecureTouchHandlerPointer(global::NativeLayouts.NativeRecord107* from)
    {
        // ytw's handler pointer is handed back without wrapping.
        return ytw(from);
    }

    /// Return Type: bl::notification_center::INotificationsProviderEvents*
    ///from: NativeLayouts::NativeHandle130*
    internal static unsafe global::bl.notification_center.INotificationsProviderEvents* GetNotificationsProviderEventsPointer(global::NativeLayouts.NativeHandle130* from)
    {
        // yts's events pointer is returned directly.
        return yts(from);
    }

    /// Return Type: INotificationsProvider
    ///value: NativeLayouts::NativeHandle129*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProvider CreateNotificationsProvider(
        global::NativeLayouts.NativeHandle129* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yto feeds ToNotificationsProvider together with the caller's locator.
        return ToNotificationsProvider(yto(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: INotificationsProviderEventsSubscription
    ///value: NativeLayouts::NativeHandle131*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEventsSubscription CreateNotificationsProviderEventsSubscription(
        global::NativeLayouts.NativeHandle131* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ytp's intermediate goes to ToNotificationsProviderEventsSubscription with the locator.
        return ToNotificationsProviderEventsSubscription(ytp(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: NativeLayouts::bci*
    ///l: NativeLayouts::bci*
    ///value: Backup::OneshotBackupTask::BackupFailAction
    internal static unsafe global::NativeLayouts.bci* SetBackupFailAction(
        global::NativeLayouts.bci* l, 
        global::NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask.BackupFailAction value)
    {
        // The managed enum is cast to the native enum, which keeps its numeric value, so both
        // enums must number their members the same way. No range check happens here, so an
        // undefined managed value reaches zkl as its raw number.
        zkl(l, ((global::backup.oneshot_backup_task.backup_fail_action.Enum)(value)));
        return l;
    }

    /// Return Type: backup::facade::hdhm_task::IBackupTaskCallback*
    ///from: NativeLayouts::NativeHandle036*
    internal static unsafe global::backup.facade.hdhm_task.IBackupTaskCallback* GetBackupTaskCallbackPointer(global::NativeLayouts.NativeHandle036* from)
    {
        // ytm's callback pointer is returned unchanged.
        return ytm(from);
    }

    /// Return Type: IBackupTaskController
    ///value: NativeLayouts::NativeHandle037*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController CreateBackupTaskController(
        global::NativeLayouts.NativeHandle037* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ytj's result and the locator go to ToBackupTaskController.
        return ToBackupTaskController(ytj(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: NativeLayouts::IntBlock007*
    ///l: NativeLayouts::IntBlock007*
    ///value: Backup::PathCrawler::ReadFailAction
    internal static unsafe global::NativeLayouts.IntBlock007* SetReadFailAction(
        global::NativeLayouts.IntBlock007* l, 
        global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ReadFailAction value)
    {
        // Same numeric-cast rule as SetBackupFailAction: zkf receives the managed value's
        // underlying number as the native read-fail enum, and l is returned for chaining.
        zkf(l, ((global::backup.path_crawler.read_fail_action.Enum)(value)));
        return l;
    }

    /// Return Type: NativeLayouts::IntBlock005*
    ///l: NativeLayouts::IntBlock005*
    ///value: Backup::PathCrawler::FileFormatAction
    internal static unsafe global::NativeLayouts.IntBlock005* SetFileFormatAction(
        global::NativeLayouts.IntBlock005* l, 
        global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.FileFormatAction value)
    {
        // zke gets the file-format value by plain numeric cast. The method returns the caller's l
        // rather than anything zke produces.
        zke(l, ((global::backup.path_crawler.file_format_action.Enum)(value)));
        return l;
    }

    /// Return Type: backup::path_crawler::ILocalFilesCrawlerCallback*
    ///from: NativeLayouts::NativeHandle039*
    internal static unsafe global::backup.path_crawler.ILocalFilesCrawlerCallback* GetLocalFilesCrawlerCallbackPointer(global::NativeLayouts.NativeHandle039* from)
    {
        // yth's callback pointer is returned without conversion.
        return yth(from);
    }

    /// Return Type: ILocalFilesCrawler
    ///value: NativeLayouts::NativeHandle038*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler CreateLocalFilesCrawler(
        global::NativeLayouts.NativeHandle038* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yte feeds ToLocalFilesCrawler with the caller's locator.
        return ToLocalFilesCrawler(yte(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IRestorableFilesView
    ///value: NativeLayouts::NativeHandle030*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Backup.IRestorableFilesView CreateRestorableFilesView(
        global::NativeLayouts.NativeHandle030* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ytd's intermediate becomes the managed view via ToRestorableFilesView.
        return ToRestorableFilesView(ytd(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IApplicationEnumerator
    ///value: NativeLayouts::NativeBlock32*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator CreateApplicationEnumerator(
        global::NativeLayouts.NativeBlock32* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ytc's result and the locator go to ToApplicationEnumerator.
        return ToApplicationEnumerator(ytc(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: IUserApplicationSettings
    ///value: NativeLayouts::NativeBlock33*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings CreateUserApplicationSettings(
        global::NativeLayouts.NativeBlock33* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // ytb feeds ToUserApplicationSettings, and the locator is forwarded unchanged.
        return ToUserApplicationSettings(ytb(value), serviceLocatorForCreateLocalObjects);
    }

    /// Return Type: ISleepPostponementController
    ///value: NativeLayouts::bma*
    ///serviceLocatorForCreateLocalObjects: NativeLayouts::IServiceLocator*
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISleepPostponementController CreateSleepPostponementController(
        global::NativeLayouts.bma* value, 
        global::NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // yta's intermediate is converted by ToSleepPostponementController using the same locator
        // as every other Create method here.
        return ToSleepPostponementController(yta(value), serviceLocatorForCreateLocalObjects);
    }
}
