/*
 * Maps a patch update task status row. The product name, version and vendor come from nested
 * productInformation.* columns. PatchManagementProvider copies the download and product fields
 * into PatchManagementEvent and does not use SessionId or UserSid.
 */
using Severity = NorveVia.Platform.NativeInterop.Eka.Product.Core.Severity;
using EventId = NorveVia.Platform.NativeInterop.Bl.Events.EventId;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.PatchManagement;

[Table("PatchManagementUpdateTaskStatusReport_raw_View")]
public sealed class PatchManagementUpdateTaskStatusReport : BaseEvent
{
	#region Fields from view

	/// <summary>
	/// This column is read as an int. The provider turns it into a bool, so any nonzero value
	/// counts as critical.
	/// </summary>
	[Column("critical"), NotNull] public int Critical { get; set; }
	[Column("downloadSize"), NotNull] public int DownloadSize { get; set; }
	[Column("downloadUrl"), NotNull] public string DownloadUrl { get; set; }
	[Column("sessionId"), NotNull] public int SessionId { get; set; }
	[Column("targetVersion"), NotNull] public string TargetVersion { get; set; }
	[Column("productInformation.productName"), NotNull] public string ProductName { get; set; }
	[Column("productInformation.productVersion"), NotNull] public string ProductVersion { get; set; }
	/// <summary>
	/// PatchManagementProvider maps this property to the event's Vendor, whereas other report views
	/// supply the vendor through VendorName.
	/// </summary>
	[Column("productInformation.vendorName"), NotNull] public string ProductVendor { get; set; }
	[Column("userSid"), NotNull] public int UserSid { get; set; }

	#endregion
}
