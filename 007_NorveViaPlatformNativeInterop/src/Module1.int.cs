using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native reader of an optional IP address field (the banned hosts, the home-network gateway and device addresses):
/// declared as the other native readers of Module1 are; the native product decodes the field.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.UI.Framework.Eka.Optional.Option<global::System.Net.IPAddress> ReadOptionalIpAddress(void* p0);
}
