using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native entry points that the VPN client settings wrappers call (Eka/VpnClient.cs,
/// Eka/Ksde/V2/VpnClientSettings.cs): the optional split tunneling and DNS server fields' flag and
/// value accessors, and the copy of nested settings structures. Declared as the other native
/// entry points are (Module1.NativeText.cs).
/// </summary>
internal partial class Module1
{
    /// <summary>Copies the Wi-Fi general settings from the second structure into the first.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void gje(ksde.WiFiNetworkGeneralSettings* p0, ksde.WiFiNetworkGeneralSettings* p1);

    /// <summary>Copies the settings location from the second structure into the first.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void gjf(ksde.SettingsLocation* p0, ksde.SettingsLocation* p1);

    /// <summary>Whether the optional split tunneling settings are switched on.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool jtl(eka.nw* p0);

    /// <summary>Switches the optional split tunneling settings on or off, keeping their value.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void jph(eka.nw* p0, bool p1);

    /// <summary>Address of the split tunneling settings value inside the optional field.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* jtm(eka.nw* p0);

    /// <summary>Whether the user's own DNS server is switched on.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool jti(eka.nx* p0);

    /// <summary>Switches the user's own DNS server on or off, keeping the stored address.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void jpg(eka.nx* p0, bool p1);

    /// <summary>The DNS server address text inside the optional field.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe eka.types.ce* jtk(eka.nx* p0);
}
