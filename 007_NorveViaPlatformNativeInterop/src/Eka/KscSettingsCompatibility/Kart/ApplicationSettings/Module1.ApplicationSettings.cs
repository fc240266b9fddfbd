// Stand-in for the native host: the copy helpers that the Kart application settings wrappers
// (Settings.cs, ProxyServer.cs) call are native entry points (externs, the destination first, the
// source second), declared as the other native assign helpers of Module1 are.
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void abta(global::eka.types.ez* target, global::eka.types.ez* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void qme(global::ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer* target, global::ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void qmf(global::ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection* target, global::ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection* source);
}
