/*
 * Row type for the patch-installation status view, mapping session, product, error type and
 * package name columns onto properties beside the BaseEvent fields. Unlike the download report, it
 * has no url or protocolError column and is sealed.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.PatchManagement
{
    [Table("PatchManagementInstallationStatusReport_raw_View")]
    public sealed class PatchManagementInstallationStatusReport : BaseEvent
    {
        [Column("sessionId"), NotNull]
        public int SessionId { get; set; }

        [Column("productInformation.vendorName"), NotNull]
        public string VendorName { get; set; } = null!;

        [Column("productInformation.productName"), NotNull]
        public string ProductName { get; set; } = null!;

        [Column("productInformation.productVersion"), NotNull]
        public string ProductVersion { get; set; } = null!;

        [Column("errorType"), NotNull]
        public int ErrorType { get; set; }

        [Column("packageName"), NotNull]
        public string PackageName { get; set; } = null!;
    }
}
