namespace NorveVia.Platform.NativeInterop.Enums.NetWatcher
{
	/// <summary>
	/// Network zone of a firewall event, read from the report's Severity. Only Undefined is named by
	/// the code (the unclassified HIPS alert's value for events without a firewall report); the
	/// native zone values are not here.
	/// </summary>
	public enum ZoneType
	{
		Undefined = 0,
	}
}
