using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// The record copy that ProductPlatform.ProxyCredentialsResponse's Credentials setter calls: native code of
/// this mixed-mode assembly, declared as Module1.RecordCopies.cs declares its record copies.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CopyProxyCredentials(product_platform.ProxyCredentials* to, product_platform.ProxyCredentials* from);
}
