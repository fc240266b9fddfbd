// Module1 members that the sign-in records of 054 Eka/Ucp/StructParams.cs call and no built Module1 part declares.
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using UcpLayout = NorveVia.Platform.NativeInterop.Eka.Ucp.ucp;

/// <summary>
/// The optionals of the sign-in records hold their value first and the has-value flag right after it, as the
/// other eka optionals do (Eka/Ucp/Licensing/NativeBridge.cs). The sizes follow from the offsets the records
/// read: an optional time is 8 bytes (flag at 8); SecretCodeParams is 72 bytes (its optional server time at
/// 56), so SecretCodeErrorParams' optional retry timing that follows it stands at 80; NextRetryParams is
/// 16 bytes (a timeout at 0, a time at 8). A managed copy of an optional's value is a copy of the native
/// record, so the wrapper outlives the record that held it. The copies of records holding texts and lists
/// are native code of this mixed-mode assembly, declared as AssignKeyInfo is (Module1.KeyInfo.cs).
/// </summary>
internal partial class Module1
{
    private const int SecretCodeParamsSize = 72;

    private const int NextRetryParamsSize = 16;

    /// The sign-in records' times, in the global spelling of the native time (gfs of the notification center
    /// takes eka's).
    internal static System.DateTime gfs(global::datetime_t time)
    {
        return FromUnixSeconds(time);
    }

    internal static unsafe System.DateTime? hjm(eka.acm* value)
    {
        return NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.NativeBridge.HasValue(value, 8) ? FromUnixSeconds(*(ulong*)value) : null;
    }

    internal static unsafe bool jou(eka.se* value)
    {
        return !NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.NativeBridge.HasValue(value, SecretCodeParamsSize);
    }

    internal static unsafe void* jov(eka.se* value)
    {
        return value;
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams hkq(void* value)
    {
        return new NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams(NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.NativeBridge.Copy(typeof(NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams), value));
    }

    internal static unsafe bool jor(eka.abo* value)
    {
        return !NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.NativeBridge.HasValue(value, NextRetryParamsSize);
    }

    internal static unsafe void* jos(eka.abo* value)
    {
        return value;
    }

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.NextRetryParams hks(void* value)
    {
        return new NorveVia.Platform.NativeInterop.Eka.Ucp.NextRetryParams(NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.NativeBridge.Copy(typeof(NorveVia.Platform.NativeInterop.Eka.Ucp.NextRetryParams), value));
    }

    internal static unsafe string ghl(eka.types.ce* text)
    {
        return new string(jar(text));
    }

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void gjh(UcpLayout.SecretCodeParams* to, UcpLayout.SecretCodeParams* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void gjj(UcpLayout.AuthFactorParams* to, UcpLayout.AuthFactorParams* from);

    /// The captcha's byte list (SessionParams.Captcha's setter copies the record's 32-bit field itself).
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void jsn(eka.types.cb* to, eka.types.cb* from);
}
