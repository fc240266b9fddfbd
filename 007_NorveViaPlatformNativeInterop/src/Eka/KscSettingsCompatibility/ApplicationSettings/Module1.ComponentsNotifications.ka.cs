using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native helper that the components notifications wrapper calls to copy a severity notifications record
/// into another (its SystemAudit setter), declared as the other native assign helpers of Module1 are.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void qls(void* p0, ksc_settings_compatibility.ApplicationSettings.SeverityNotifications* p1);
}
