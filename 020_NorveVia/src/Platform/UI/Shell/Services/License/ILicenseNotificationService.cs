/*
 * Gives the current license notification, if one exists, raises Changed, and sends statistics for
 * a notification type.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.UI.Shell.Services.License
{
    public interface ILicenseNotificationService
    {
        event EventHandler Changed;

        void SendNotificationStatisticsAsync(LicenseNotificationType type);

        /// <summary>
        /// Returns an Option, so having no notification is a value, not null.
        /// </summary>
        Option<LicenseNotification> TryGetLicenseNotificationOption();
    }
}
