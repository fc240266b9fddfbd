/*
 * Row type for the ignored-product view, carrying only the vendor, product and version columns
 * from productInformation beside the BaseEvent fields.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.PatchManagement;

[Table("PatchManagementProductIgnored_raw_View")]
public class PatchManagementProductIgnored : BaseEvent
{
    [Column("productInformation.vendorName"), NotNull]
    public string VendorName { get; set; } = null!;

    [Column("productInformation.productName"), NotNull]
    public string ProductName { get; set; } = null!;

    [Column("productInformation.productVersion"), NotNull]
    public string ProductVersion { get; set; } = null!;
}
