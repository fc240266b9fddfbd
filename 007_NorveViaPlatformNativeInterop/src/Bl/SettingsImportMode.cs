namespace NorveVia.Platform.NativeInterop.Bl;

/// <summary>
/// Three import cases, numbered 0, 1 and 2 in declaration order.
/// </summary>
public enum SettingsImportMode
{
	ProductUpgrade,
	SettingsReset,
	SettingsImport
}
