using NorveVia.Platform.NativeInterop.Eka.Antimalware.Ssb.EventContext.ObjectPreprocessCanceled;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.Sandbox;

/// <summary>
/// Report for failed submitting Sandbox manual scan task.
/// </summary>
[Table("SandboxManualScanTaskSubmitFailedReport_raw_view")]
public sealed class SandboxManualScanTaskSubmitFailedReport : UI.Platform.Reports.Model.Common.BaseEvent
{
	/// <summary>
	/// Failure description.
	/// </summary>
	[Column("description"), NotNull]
	public string Description { get; set; } = null!;
}

/// <summary>
/// Report for succeeded submitting Sandbox manual scan task.
/// </summary>
[Table("SandboxManualScanTaskSubmitSucceededReport_raw_view")]
public sealed class SandboxManualScanTaskSubmitSucceededReport : ObjectInfoReport
{
}

/// <summary>
/// Report for failed object preprocessing.
/// </summary>
[Table("SandboxObjectPreprocessCanceledReport_raw_view")]
public sealed class SandboxObjectPreprocessCanceledReport : ObjectInfoReport
{
	/// <summary>
	/// Scan task type.
	/// </summary>
	[Column("scanTaskType"), NotNull]
	public string ScanTaskType { get; set; } = null!;

	/// <summary>
	/// This report's user name.
	/// </summary>
	[Column("user.name"), NotNull]
	public string UserName { get; set; } = null!;

	/// <summary>
	/// This report's user name type.
	/// </summary>
	[Column("user.type"), NotNull]
	public UserOrigin UserType { get; set; }

	/// <summary>
	/// Reason.
	/// </summary>
	[Column("reason"), NotNull]
	public Reason Reason { get; set; }
}
