using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.DeviceControl;

/// <summary>
/// Base report for Device Control events.
/// </summary>
public abstract class BaseDeviceControlEvent : BaseEvent
{
	/// <summary>
	/// Device name.
	/// </summary>
	[Column("device.name"), NotNull]
	public string DeviceName { get; set; } = null!;

	/// <summary>
	/// Device type.
	/// </summary>
	[Column("device.type"), NotNull]
	public DeviceType DeviceType { get; set; }

	/// <summary>
	/// Device vid pid.
	/// </summary>
	[Column("device.vidPid"), NotNull]
	public string DeviceVidPid { get; set; } = null!;

	/// <summary>
	/// Device id.
	/// </summary>
	[Column("device.id"), NotNull]
	public string DeviceId { get; set; } = null!;

	/// <summary>
	/// Result verdict.
	/// </summary>
	[Column("result.verdict"), NotNull]
	public DcVerdict ResultVerdict { get; set; }

	/// <summary>
	/// Result operation.
	/// </summary>
	[Column("result.operation"), NotNull]
	public Operation ResultOperation { get; set; }
}

/// <summary>
/// Report for Device Control wireless access.
/// </summary>
[Table("WirelessAccessReport_raw_view")]
public sealed class WirelessAccessReport : BaseDeviceControlEvent
{
	/// <summary>
	/// SSID.
	/// </summary>
	[Column("ssid"), NotNull]
	public string Ssid { get; set; } = null!;

	/// <summary>
	/// Wireless authentication mode.
	/// </summary>
	[Column("authentificationMode"), NotNull]
	public WirelessAuthenticationMode WirelessAuthenticationMode { get; set; }

	/// <summary>
	/// Wireless encryption status.
	/// </summary>
	[Column("encryptionStatus"), NotNull]
	public WirelessEncryptionType WirelessEncryptionType { get; set; }
}

/// <summary>
/// Report for Device Control emergency access.
/// </summary>
[Table("DeviceEmergencyAccessReport_raw_view")]
public sealed class DeviceEmergencyAccessReport : BaseDeviceControlEvent
{
	/// <summary>
	/// User name.
	/// </summary>
	[Column("user.name"), NotNull]
	public string UserName { get; set; } = null!;

	/// <summary>
	/// User type.
	/// </summary>
	[Column("user.type"), NotNull]
	public UserOrigin UserType { get; set; }

	/// <summary>
	/// Granted time.
	/// </summary>
	[Column("grantedTime"), NotNull]
	public long GrantedTime { get; set; }

	/// <summary>
	/// Duration hours.
	/// </summary>
	[Column("durationHours"), NotNull]
	public uint DurationHours { get; set; }

}
/// <summary>
/// Report for Device Control unresolved user name.
/// </summary>
[Table("DeviceControlUnresolvedUserNameReport_raw_View")]
public sealed class DeviceControlUnresolvedUserNameReport : BaseEvent
{
	/// <summary>
	/// Login.
	/// </summary>
	[Column("login"), NotNull]
	public string Login { get; set; } = null!;
}
