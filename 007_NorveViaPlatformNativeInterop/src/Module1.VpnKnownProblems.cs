using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native entry point that copies a VPN known-problems request record (NativeTypes.Assign), declared as
/// the other record assignments of Module1 are.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignVpnKnownProblemsRequestParams(vpn_client.VpnKnownProblemsRequestParams* target, vpn_client.VpnKnownProblemsRequestParams* source);
}
