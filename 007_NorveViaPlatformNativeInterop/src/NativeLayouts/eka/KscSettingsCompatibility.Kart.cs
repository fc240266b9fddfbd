// Stand-in for the native host: the accessors of the Kart settings-compatibility policies that
// eka.KscSettingsCompatibility.Kart.cs calls (the trusted-app and event-notification vector setters, the
// destination first, the source second, and the trusted app's path, read and written) are native entry points.
using System.Runtime.CompilerServices;
using System.Security;

namespace eka
{
    internal static unsafe class KscSettingsCompatibility
    {
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern void PolicyValue_5ce8a69b_Value_SetValue(global::eka.types.TrustedAppVector* to, global::eka.types.TrustedAppVector* from);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern void PolicyValue_8415cf9c_Value_SetValue(global::eka.types.EventNotificationsVector* to, global::eka.types.EventNotificationsVector* from);

        internal static class kart
        {
            internal static class TrustedZone
            {
                [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                internal static extern char* TrustedApp_Path_GetValueAccessor(global::eka.types.NativeString* value);

                [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
                [SuppressUnmanagedCodeSecurity]
                internal static extern void TrustedApp_Path_SetValueAccessor(global::eka.types.NativeString* value, char* path);
            }
        }
    }
}
