/*
 * Reports whether a license notification carries message-box settings; a null notification or a
 * failed lookup yields false.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification;
// ReSharper disable StyleCop.SA1401

namespace NorveVia.Kis.UI.Services.Extensions.Ipm
{
    public static class LicenseNotificationExtension
    {
        public static bool ContainsMessageBox(this LicenseNotification notification)
        {
            return notification?.TryGetMessageBoxSettingsCopy(out _) == true;
        }
    }
}
