/*
 * Tears down native objects and copies native text into managed strings, through extern entry
 * points and small static wrappers. Release helpers call a destroy routine first and then, only
 * when bit 0 of flags is set, call delete, so teardown always happens before the memory is freed.
 * Dispose helpers reinterpret a pointer as another layout and destroy it without freeing it, so
 * the caller keeps the storage. String helpers either scan to a terminator or copy an explicit
 * count read from the native object. Two helpers convert between DateTime and whole seconds since
 * the start of 1970.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Like every extern here, this has no DllImport: the Unmanaged and PreserveSig flags mark a
    /// native body whose signature is used as written, and SuppressUnmanagedCodeSecurity skips the
    /// security stack walk on each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyException(NativeLayouts.Exception *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyResultCodeException(NativeLayouts.ResultCodeException *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyCfgEx(NativeCfgEx *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyRsaEncryptor(product_platform.windows.RsaEncryptor *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyDataHandleV2(NativeLayouts.NativeDataHandleV2 *p0);

    /// <summary>
    /// Returns characters owned by the native buffer; ReadNativeString copies them straight into a
    /// managed string.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe char * ReadNativeChars(NativeLayouts.types.NativeCharBuffer *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyBlock41(NativeLayouts.NativeBlock41 *p0);

    /// <summary>
    /// The Release helpers call this only after the matching destroy call, and each passes a fixed
    /// second argument for its type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void delete(void *p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyRecord39(NativeLayouts.optional_detail.Record39 *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyRecord44(NativeLayouts.optional_detail.Record44 *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyRecord38(NativeLayouts.optional_detail.Record38 *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyRecord43(NativeLayouts.optional_detail.Record43 *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyRecord45(NativeLayouts.optional_detail.Record45 *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyRecord46(NativeLayouts.optional_detail.Record46 *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyRecord47(NativeLayouts.optional_detail.Record47 *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyRecord42(NativeLayouts.optional_detail.Record42 *p0);

    /// <summary>
    /// ReadStdString pairs this with GetStdStringData, and the value is passed on as a char count,
    /// not a byte count.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ulong GetStdStringLength(std.NativeStdString *p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe char * GetStdStringData(std.NativeStdString *p0);

    internal static System.DateTime FromUnixSeconds(ulong time)
    {
        // The epoch has DateTimeKind.Unspecified, so the result carries no time zone; for example,
        // time 86400 gives midnight one day after the epoch.
        var epoch = new System.DateTime(year: 1970, month: 1, day: 1);
        // The ulong is converted to double for AddSeconds, which throws
        // ArgumentOutOfRangeException if the result would pass DateTime.MaxValue.
        return epoch.AddSeconds(time);
    }

    internal static ulong ToUnixSeconds(System.DateTime dateTime)
    {
        var epoch = new System.DateTime(year: 1970, month: 1, day: 1);
        // Subtraction compares ticks only, so the Kind of dateTime is not taken into account.
        var elapsed = (dateTime - epoch);
        // The cast truncates fractional seconds: 90.7 elapsed seconds returns 90.
        return (ulong)elapsed.TotalSeconds;
    }

    internal static unsafe string ReadNativeString(NativeLayouts.types.NativeCharBuffer *value)
    {
        // new string(char*) copies UTF-16 units up to the first null char, so the result keeps no
        // reference to native memory.
        return new string(ReadNativeChars(value));
    }

    internal static unsafe void * ReleaseRsaEncryptor(product_platform.windows.RsaEncryptor *target, uint flags)
    {
        // Destroying first tears the object down while its memory is still valid; then, if bit 0
        // of flags is set, delete frees it with 8 as the second argument. The same pointer is
        // returned whether or not it was freed.
        DestroyRsaEncryptor(target);
        if ((flags & 1) != 0) delete(target, 8);
        return target;
    }

    internal static unsafe NativeLayouts.IObject *GetObjectPointer(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
    {
        // Both checks throw ArgumentException instead of returning null, so the caller gets a
        // non-null pointer or an exception; GetValue is called once for each check and once more
        // for the result.
        if (holder is null) throw new ArgumentException("failed: holder");
        if (holder.GetValue() == null) throw new ArgumentException("failed: holder->GetValue()");
        return (NativeLayouts.IObject *)holder.GetValue();
    }

    internal static unsafe NativeLayouts.IServiceLocator *GetServiceLocatorPointer(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
    {
        // Same checks as GetObjectPointer; only the cast target differs.
        if (holder is null) throw new ArgumentException("failed: holder");
        if (holder.GetValue() == null) throw new ArgumentException("failed: holder->GetValue()");
        return (NativeLayouts.IServiceLocator *)holder.GetValue();
    }

    internal static unsafe void * ReleaseCfgEx(NativeCfgEx *target, uint flags)
    {
        // Same destroy-then-optional-free order as ReleaseRsaEncryptor, with 768 passed to delete.
        DestroyCfgEx(target);
        if ((flags & 1) != 0) delete(target, 768);
        return target;
    }

    internal static unsafe void DisposeCheckResultFailed(NativeLayouts.CheckResultFailedException *target)
    {
        // The cast reinterprets the address without conversion, so the ResultCodeException destroy
        // routine runs on this object; no memory is freed here.
        DestroyResultCodeException((NativeLayouts.ResultCodeException *)target);
    }

    internal static unsafe void DisposeCheckFailed(NativeLayouts.CheckFailedException *target)
    {
        DestroyException((NativeLayouts.Exception *)target);
    }

    internal static unsafe void DisposeResultCodeRecord(NativeLayouts.BufferBlock *target)
    {
        DestroyResultCodeException((NativeLayouts.ResultCodeException *)target);
    }

    internal static unsafe void DisposeExceptionRecord(NativeLayouts.ConfigBlock *target)
    {
        DestroyException((NativeLayouts.Exception *)target);
    }

    internal static unsafe void * ReleaseDu(NativeLayouts.NativeBlock41 *target, uint flags)
    {
        // Same pattern as ReleaseRsaEncryptor, using DestroyBlock41 and 8 for delete.
        DestroyBlock41(target);
        if ((flags & 1) != 0) delete(target, 8);
        return target;
    }

    internal static unsafe void * ReleaseDv(NativeLayouts.NativeDataHandleV2 *target, uint flags)
    {
        // Same pattern again, using DestroyDataHandleV2.
        DestroyDataHandleV2(target);
        if ((flags & 1) != 0) delete(target, 8);
        return target;
    }

    internal static unsafe string ReadStringWithCount(char *_src, ulong _count)
    {
        // new string takes an int length, so counts above int.MaxValue throw. A count of 0 yields
        // an empty string, and a count of 5 copies exactly five chars from _src with no terminator
        // needed, keeping any embedded null chars.
        if (_count > int.MaxValue) throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        return new string(_src, 0, (int)_count);
    }

    internal static unsafe string ReadStdString(std.NativeStdString *_from_obj)
    {
        // Using the reported length instead of scanning for a terminator keeps embedded null chars
        // in the result.
        var length = GetStdStringLength(_from_obj);
        return ReadStringWithCount(GetStdStringData(_from_obj), length);
    }

    internal static unsafe void DisposeBbr(NativeLayouts.Record27 *target)
    {
        // Each Dispose helper from here to the end only reinterprets its pointer as the matching
        // optional_detail record and runs that record's destroy routine; none of them frees
        // memory.
        DestroyRecord47((NativeLayouts.optional_detail.Record47 *)target);
    }

    internal static unsafe void DisposeBbs(NativeLayouts.Record25 *target)
    {
        DestroyRecord46((NativeLayouts.optional_detail.Record46 *)target);
    }

    internal static unsafe void DisposeBbt(NativeLayouts.Record24 *target)
    {
        DestroyRecord45((NativeLayouts.optional_detail.Record45 *)target);
    }

    internal static unsafe void DisposeBbu(NativeLayouts.Record13 *target)
    {
        DestroyRecord43((NativeLayouts.optional_detail.Record43 *)target);
    }

    internal static unsafe void DisposeBbv(NativeLayouts.Record19 *target)
    {
        DestroyRecord44((NativeLayouts.optional_detail.Record44 *)target);
    }

    internal static unsafe void DisposeBbw(NativeLayouts.Record11 *target)
    {
        DestroyRecord42((NativeLayouts.optional_detail.Record42 *)target);
    }

    internal static unsafe void DisposeBbx(NativeLayouts.NativeBbx *target)
    {
        DestroyRecord38((NativeLayouts.optional_detail.Record38 *)target);
    }

    internal static unsafe void DisposeBby(NativeLayouts.NativeBby *target)
    {
        DestroyRecord39((NativeLayouts.optional_detail.Record39 *)target);
    }
}
