namespace NorveVia.Platform.NativeInterop.Enums.AppCtrl.prevention;

/// <summary>
/// Mode options of a prevention profile (the reports' Options field, localized by name with the
/// "Options_" prefix). The callers only cast to it and localize it, and the code names no member,
/// so none is written here.
/// </summary>
public enum ModeOptions : uint
{
}
