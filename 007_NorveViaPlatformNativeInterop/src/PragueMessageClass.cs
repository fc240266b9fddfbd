namespace NorveVia.Platform.NativeInterop;

/// <summary>
/// Values are fixed native message class identifiers and must match the engine exactly; they are
/// not ordinal.
/// </summary>
public enum PragueMessageClass : uint
{
	Profile = 0xC5F5A72E,
	AskAction = 0x57701BA6,
	AskTaskAction = 0xB63C2113,
	AskAdminAction = 0x920EAF98,
	GetStatistics = 0x57701BA7,
	TaskManagerStartupSchedule = 0xF19D9841,
	TaskManagerEvents = 0xA4094CA0,
	ProductOperation = 0xF1F532D2,
	ProductNotification = 0xA5B477BE,
	IntrusionDetectionUnbanHost = 0xA7AFD216,
	ParentalControl = 0x49A04B6A,
	Licensing = 0x6124E161,
	ChangeApplicationGroup = 0xA122EBF7,
	Reboot = 0xB37F57B2,
	/// <summary>
	/// No value is given anywhere: the next free value.
	/// </summary>
	PRAGUE_APPLICATION_VOID = 0xF1F532D3,
	/// <summary>
	/// No value is given anywhere: the next free value (the restore tool's deciders use it).
	/// </summary>
	Volatile = 0xF1F532D4
}
