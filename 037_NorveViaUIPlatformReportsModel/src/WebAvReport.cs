using NorveVia.Platform.NativeInterop.Bl;
using NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model
{
    /// <summary>
    /// Web antivirus report.
    /// </summary>
    [Table("WebAvReport_raw_View")]
    public sealed class WebAvReport : ApplicationDetectObjectInfoReport
    {
        /// <summary>
        /// SSL validation status.
        /// </summary>
        [NotColumn]
        public SslResult? CertificateStatus { get; set; }

        /// <summary>
        /// Type of SSL connection warning.
        /// </summary>
        [NotColumn]
        public BrowserSslProblemType? BrowserSslProblemType { get; set; }
    }
}
