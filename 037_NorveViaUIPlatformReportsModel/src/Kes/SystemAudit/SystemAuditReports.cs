using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.SystemAudit;
using LinqToDB.Mapping;


namespace NorveVia.UI.Platform.Reports.Model.Kes.SystemAudit;

/// <summary>
/// Report for Wi-Fi control is only available if OS Firewall is running.
/// </summary>
[Table("WiFiControlRestrictedByOSReport_raw_View")]
public sealed class WiFiControlRestrictedByOSReport : BaseEvent
{
}

/// <summary>
/// Report for token access.
/// </summary>
[Table("SystemAuditTokenAccessReport_raw_View")]
public sealed class SystemAuditTokenAccessReport : SystemAuditBaseReport
{
	/// <summary>
	/// Reason.
	/// </summary>
	[Column("reason"), NotNull]
	public SecureDesktopRequestReason Reason { get; set; }
}
