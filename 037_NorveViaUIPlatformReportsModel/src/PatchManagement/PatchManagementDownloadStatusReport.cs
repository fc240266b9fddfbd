/*
 * Row type for the patch-download status view. LinqToDB maps each column of
 * PatchManagementDownloadStatusReport_raw_View onto a property, beside the fields BaseEvent
 * carries.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.PatchManagement
{
    [Table("PatchManagementDownloadStatusReport_raw_View")]
    public class PatchManagementDownloadStatusReport : BaseEvent
    {
        [Column("sessionId"), NotNull]
        public int SessionId { get; set; }

        /// <summary>
        /// The dotted names are the view's literal column names, grouped under productInformation;
        /// vendor, product and version are read from that group.
        /// </summary>
        [Column("productInformation.vendorName"), NotNull]
        public string VendorName { get; set; } = null!;

        [Column("productInformation.productName"), NotNull]
        public string ProductName { get; set; } = null!;

        [Column("productInformation.productVersion"), NotNull]
        public string ProductVersion { get; set; } = null!;

        [Column("url"), NotNull]
        public string Url { get; set; } = null!;

        [Column("errorType"), NotNull]
        public int ErrorType { get; set; }

        [Column("protocolError"), NotNull]
        public int ProtocolError { get; set; }
    }
}
