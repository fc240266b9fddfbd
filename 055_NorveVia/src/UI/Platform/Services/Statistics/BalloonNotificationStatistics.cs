using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.UI.Platform.Services.Statistics
{
    /// <summary>
    /// Statistics related to balloon notification
    /// </summary>
    public struct BalloonNotificationStatistics
    {   
       
        /// <summary>
        /// Gets or sets notification id
        /// </summary>
        public uint NotificationId { get; set; }

        /// <summary>
        /// Gets or sets type/severity of the notification.
        /// It should overrides current severity of the notification. 
        /// </summary>
        public NotificationSeverity Severity { get; set; }

        /// <summary>
        /// Gets or sets display mode of the notification
        /// </summary>
        public ToastDisplayMode DisplayMode { get; set; }

        /// <summary>
        /// Gets or sets flag stating whether toast should be shown
        /// </summary>
        public bool ShowToast { get; set; }

        /// <summary>
        /// Gets or sets flag stating whether sound should be played
        /// </summary>
        public bool PlaySound { get; set; }

        /// <summary>
        /// Gets or sets type of notification
        /// </summary>
        public string NotificationType { get; set; }
    }
}
