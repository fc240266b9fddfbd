// Stand-in for the native host: the copy helpers and the text reader that the Kart notification and
// statistics settings wrappers (StructsExtensions.cs, ComponentsNotifications.cs) call are native entry
// points (externs, the destination first, the source second); a native time is seconds since 1970.
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void acuq(eka.types.ey* target, eka.types.ey* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* vyk(eka.types.ey* text);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void qmh(global::solveno_settings_compatibility.kart.Notifications.SeverityNotifications* target, global::solveno_settings_compatibility.kart.Notifications.SeverityNotifications* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void qmi(global::ksc_settings_compatibility.kart.Notifications.ComponentsNotifications* target, global::ksc_settings_compatibility.kart.Notifications.ComponentsNotifications* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void qmj(global::ksc_settings_compatibility.kart.Notifications.EmailNotification* target, global::ksc_settings_compatibility.kart.Notifications.EmailNotification* source);

    internal static System.DateTime qgx(global::datetime_t time)
    {
        return FromUnixSeconds(time);
    }
}
