using NorveVia.Platform.NativeInterop.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model
{
    /// <summary>
    /// Record about processed invalid SSL certificate. 
    /// </summary>
    [Table("WebSslInvalidCertificateProcessedReport_raw_View")]
    public sealed class WebSslInvalidCertificateProcessedEvent : ApplicationBaseEvent
    {
        /// <summary>
        /// Domain name.
        /// </summary>
        [Column("domainName"), NotNull]
        public string DomainName { get; set; }

        /// <summary>
        /// SSL certificate status.
        /// </summary>
        [Column("certificateStatus"), NotNull]
        public int CertificateStatus { get; set; }
    }

    /// <summary>
    /// Message about browser's SSL connection troubles.
    /// </summary>
    [Table("BrowserSslProblemReport_raw_View")]
    public sealed class BrowserSslProblemEvent : ApplicationBaseEvent
    {
        /// <summary>
        /// Browser user profile.
        /// </summary>
        [Column("userProfile"), NotNull]
        public string UserProfile
        {
            // Stored as text in the "userProfile" column, which the mapping marks NotNull.
            get;
            set;
        }

        /// <summary>
        /// Type of problem in TLS connection. 
        /// </summary>
        [Column("problemType"), NotNull]
        public BrowserSslProblemType ProblemType
        {
            // Read from the "problemType" column as a BrowserSslProblemType; the NotNull mapping
            // means every row carries a value.
            get;
            set;
        }
    }
}
