namespace NorveVia.Platform.NativeInterop;

/// <summary>
/// Unknown (0xFFFFFFFF) and Reset (0xFFFFFFFE) sit at the top of the uint range, apart from the
/// ordinary levels 0–3.
/// </summary>
public enum SettingsSecurityLevel : uint
{
	Unknown = 0xFFFFFFFFu,
	Reset = 0xFFFFFFFEu,
	Default = 0u,
	Custom = 1u,
	Low = 2u,
	High = 3u
}
