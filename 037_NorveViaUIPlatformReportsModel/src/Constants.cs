using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.UI.Platform.Reports.Model
{
    /// <summary>
    /// Values the report filters compare with: the stored severity of each severity filter flag,
    /// and the file time of the open end of the time filter.
    /// </summary>
    public static class Constants
    {
        public const NotificationSeverity CriticalSeverity = NotificationSeverity.Critical;

        public const NotificationSeverity FunctionalSeverity = NotificationSeverity.Error;

        public const NotificationSeverity InformationalSeverity = NotificationSeverity.Important;

        public const NotificationSeverity DebuggingSeverity = NotificationSeverity.NotImportant;

        /// <summary>
        /// QueryParameters.To as a file time when no upper bound is set (DateTime.MaxValue).
        /// </summary>
        public static readonly long DefaultToDate = DateTime.MaxValue.ToFileTimeUtc();
    }
}
