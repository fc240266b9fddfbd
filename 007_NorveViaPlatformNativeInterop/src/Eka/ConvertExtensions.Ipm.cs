using System.Runtime.CompilerServices;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka
{
    /// <summary>
    /// The optional message box settings and notification schedule that the generated Ipm and Bl
    /// wrappers read at fixed offsets. Whether an optional slot holds a value, where its value is,
    /// and the copy of the settings (a native text among them) are the host's (Module1).
    /// </summary>
    internal static unsafe partial class ConvertExtensions
    {
        internal static bool IsMessageBoxSettingsEmpty(byte* field) => Module1.IsOptionalMessageBoxSettingsEmpty(field);

        internal static product_platform.ipm.MessageBoxSettings* GetMessageBoxSettingsValue(byte* field) =>
            Module1.GetOptionalMessageBoxSettingsValue(field);

        internal static void CopyMessageBoxSettings(product_platform.ipm.MessageBoxSettings* to, product_platform.ipm.MessageBoxSettings* from) =>
            Module1.CopyMessageBoxSettings(to, from);

        internal static bool IsNotificationScheduleEmpty(byte* field) => Module1.IsOptionalNotificationScheduleEmpty(field);

        internal static ipm.NotificationScheduleV2* GetNotificationScheduleValue(byte* field) =>
            Module1.GetOptionalNotificationScheduleValue(field);

        // The managed copies of the two values: the converters NotificationScheduleV2.cs calls on the same
        // slots (Module1.ruj, Module1.rul; the host's copies).
        internal static ProductPlatform.Ipm.MessageBoxSettings ConvertMessageBoxSettings(product_platform.ipm.MessageBoxSettings* value) =>
            Module1.ruj(value);

        internal static Ipm.NotificationScheduleV2 ConvertNotificationSchedule(ipm.NotificationScheduleV2* value) =>
            Module1.rul(value);
    }
}

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalMessageBoxSettingsEmpty(byte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe product_platform.ipm.MessageBoxSettings* GetOptionalMessageBoxSettingsValue(byte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CopyMessageBoxSettings(product_platform.ipm.MessageBoxSettings* p0, product_platform.ipm.MessageBoxSettings* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalNotificationScheduleEmpty(byte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ipm.NotificationScheduleV2* GetOptionalNotificationScheduleValue(byte* p0);
}
