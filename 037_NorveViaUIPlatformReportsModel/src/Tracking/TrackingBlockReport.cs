using NorveVia.Platform.NativeInterop.Enums.Trackings;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

#nullable disable

namespace NorveVia.UI.Platform.Reports.Model.Tracking
{
    /// <summary>
    /// Трекинг-сервис заблокирован.
    /// Table: TrackingBlockReport
    /// </summary>
    [Table("TrackingBlockReport_raw_View")]
    public sealed class TrackingBlockReport : BaseEvent
    {
        /// <summary>
        /// Url, против которого был запущен трекинг-сервис.
        /// </summary>
        [Column("navigatedUrl"), NotNull]
        public string NavigatedUrl
        {
            get;
            set;
        }

        /// <summary>
        /// Application action result (TrackingResult).
        /// </summary>
        [Column("result"), NotNull]
        public TrackingResult Result
        {
            // Holds the result code as a TrackingResult enum; the mapping marks the column
            // NotNull.
            get;
            set;
        }

        /// <summary>
        /// Tracking service category (TrackingServiceCategory).
        /// </summary>
        [Column("trackingServiceCategory"), NotNull]
        public TrackingServiceCategory TrackingServiceCategory
        {
            get;
            set;
        }

        /// <summary>
        /// Tracking service name (BlockReportEventParams.trackingServiceName).
        /// </summary>
        [Column("trackingServiceName"), NotNull]
        public string TrackingServiceName
        {
            // Mapped as NotNull, so callers do not need to check for a null name.
            get;
            set;
        }

        /// <summary>
        /// Tracking service URL (BlockReportEventParams.trackingServiceRequestUrl).
        /// </summary>
        [Column("trackingServiceRequestUrl"), NotNull]
        public string TrackingServiceRequestUrl
        {
            get;
            set;
        }
    }
}
