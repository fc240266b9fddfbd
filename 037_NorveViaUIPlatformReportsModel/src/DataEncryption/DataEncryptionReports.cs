using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;


namespace NorveVia.UI.Platform.Reports.Model.DataEncryption;

/// <summary>
/// Base event class for Data Encryption reports.
/// </summary>
public class EncryptionBaseReport : BaseEvent
{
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
	/// This report's event type.
	/// </summary>
	[Column("eventType"), NotNull]
	public EventType EventType { get; set; }

	/// <summary>
	/// This report's operation.
	/// </summary>
	[Column("operation"), NotNull]
	public OperationType Operation { get; set; }

	/// <summary>
	/// This report's reason type.
	/// </summary>
	[Column("reasonType"), NotNull]
	public ReasonType ReasonType { get; set; }

	/// <summary>
	/// Physical disk name.
	/// </summary>
	[Column("physicalDiskName"), NotNull]
	public string PhysicalDiskName { get; set; } = null!;

	/// <summary>
	/// Device name
	/// </summary>
	[Column("deviceName"), NotNull]
	public string DeviceName { get; set; } = null!;

	/// <summary>
	/// Disk type.
	/// </summary>
	[Column("diskType"), NotNull]
	public DiskType DiskType { get; set; }
}

/// <summary>
/// Base event report for full disk encryption
/// </summary>
[Table("FDEReport_raw_View")]
public sealed class FDEReport : EncryptionBaseReport
{
	/// <summary>
	/// Date and time of the pre-boot authentication (PBA) event.
	/// </summary>
	[Column("PBAEventDateTime"), NotNull]
	public long PBAEventDateTime { get; set; }

	/// <summary>
	/// Login for fast user switching using PBA.
	/// </summary>
	[Column("PBALogin"), NotNull]
	public string PBALogin { get; set; } = null!;

	/// <summary>
	/// Area where encryption failed.
	/// </summary>
	[Column("encryptionFailArea"), NotNull]
	public string EncryptionFailArea { get; set; } = null!;

	/// <summary>
	/// Incompatible patch identifier.
	/// </summary>
	[Column("incompatiblePatchId"), NotNull]
	public string IncompatiblePatchId { get; set; } = null!;
}

/// <summary>
/// Base event report for file level encryption.
/// </summary>
[Table("FLEReport_raw_View")]
public sealed class FLEReport : EncryptionBaseReport
{
	/// <summary>
	/// File path.
	/// </summary>
	[Column("filePath"), NotNull]
	public string FilePath { get; set; } = null!;

	/// <summary>
	/// Application path.
	/// </summary>
	[Column("applicationPath"), NotNull]
	public string ApplicationPath { get; set; } = null!;

	/// <summary>
	/// Encryption type.
	/// </summary>
	[Column("encryptionType"), NotNull]
	public EncryptionType EncryptionType { get; set; }
}

/// <summary>
/// Data encryption report.
/// </summary>
public sealed class DataEncryptionEvent : EncryptionBaseReport
{
	/// <summary>
	/// File path.
	/// </summary>
	public string? FilePath { get; set; }

	/// <summary>
	/// Application path.
	/// </summary>
	public string? ApplicationPath { get; set; }

	/// <summary>
	/// Encryption type.
	/// </summary>
	public EncryptionType EncryptionType { get; set; }

	/// <summary>
	/// Date and time of the pre-boot authentication (PBA) event.
	/// </summary>
	public long PBAEventDateTime { get; set; }

	/// <summary>
	/// Login for fast user switching using PBA.
	/// </summary>
	public string? PBALogin { get; set; }

	/// <summary>
	/// Area where encryption failed.
	/// </summary>
	public string? EncryptionFailArea { get; set; }

	/// <summary>
	/// Incompatible patch identifier.
	/// </summary>
	public string? IncompatiblePatchId { get; set; }

	/// <summary>
	/// This report's type.
	/// </summary>
	public EncryptionReportType Type { get; set; }
}
