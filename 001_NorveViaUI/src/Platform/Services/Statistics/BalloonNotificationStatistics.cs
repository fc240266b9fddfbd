/*
 * Value type holding one notification's id, severity, toast display mode, toast and sound flags
 * and type name; assigning it copies all fields.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.UI.Platform.Services.Statistics
{
    public struct BalloonNotificationStatistics
    {
        public UInt32 NotificationId { get; set; }
        public NotificationSeverity Severity { get; set; }
        public ToastDisplayMode DisplayMode { get; set; }
        public Boolean ShowToast { get; set; }
        public Boolean PlaySound { get; set; }
        public String NotificationType { get; set; }
    }
}
