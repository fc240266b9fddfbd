using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native copy helpers that the settings-compatibility wrappers call in their setters (the destination record
/// first, the source second), declared as the other native assign helpers of Module1 are: the native product
/// does the copy.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void qlt(ksc_settings_compatibility.ApplicationSettings.ComponentsNotifications* p0, ksc_settings_compatibility.ApplicationSettings.ComponentsNotifications* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void abtk(NativeLayouts.types.NativeRecord72* p0, NativeLayouts.types.NativeRecord72* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignHipsSettings(ksc_settings_compatibility.Hips.HipsSettings* p0, ksc_settings_compatibility.Hips.HipsSettings* p1);
}

/// <summary>
/// Native copy of an application category tree into a record's embedded tree, which the app categories
/// tree setter calls (the destination field first, the source record second): the native product does the copy.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CopyAppCategoryTreeItem(void* p0, product.AppCategoryTreeItem* p1);
}

/// <summary>
/// Native copy of the file and registry monitoring settings into an integrity monitor scope, which its setter
/// calls (the destination record first, the source second): the native product does the copy.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignFileAndRegistryMonitoringSettings(ksc_settings_compatibility.SystemIntegrityMonitor.FileAndRegistryMonitoringSettings* p0, ksc_settings_compatibility.SystemIntegrityMonitor.FileAndRegistryMonitoringSettings* p1);
}

/// <summary>
/// Native copy of the password protection section into the application settings, which its setter calls (the
/// destination record first, the source second): the native product does the copy.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignPasswordProtection(ksc_settings_compatibility.ApplicationSettings.PasswordProtection* p0, ksc_settings_compatibility.ApplicationSettings.PasswordProtection* p1);
}

/// <summary>
/// Native copy of an IPM page into the page content of an end-of-licence notification, which its setter
/// calls (the destination record first, the source second): the native product does the copy.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignPage(ipm.Page* p0, ipm.Page* p1);
}
