// Native entry points of the optional values that the Wi-Fi protection and VPN connection wrappers
// read (NativeInterop.Eka.WifiProtection.cs), declared as the other native text entry points are
// (Module1.NativeText.cs), and the conversions of an optional enum to a nullable one, on the pattern
// of ToNullableInt (Module1.ManagedNativeConversions.cs).
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.optional_u16string* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe eka.types.basic_string_char16* GetOptionalValue(eka.optional_u16string* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.optional_security_flaw* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint* GetOptionalValue(eka.optional_security_flaw* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.optional_connection_state_reason* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint* GetOptionalValue(eka.optional_connection_state_reason* p0);

    /// <summary>
    /// Reads an optional native security flaw into a nullable one: null when the optional holds no
    /// value, else a copy of the value.
    /// </summary>
    internal unsafe static SecurityFlaw? ToNullableSecurityFlaw(eka.optional_security_flaw* from)
    {
        if (IsOptionalEmpty(from))
        {
            return null;
        }
        return (SecurityFlaw)(*GetOptionalValue(from));
    }

    /// <summary>
    /// Reads an optional native connection state reason into a nullable one: null when the optional
    /// holds no value, else a copy of the value.
    /// </summary>
    internal unsafe static ConnectionStateReason? ToNullableConnectionStateReason(eka.optional_connection_state_reason* from)
    {
        if (IsOptionalEmpty(from))
        {
            return null;
        }
        return (ConnectionStateReason)(*GetOptionalValue(from));
    }
}
