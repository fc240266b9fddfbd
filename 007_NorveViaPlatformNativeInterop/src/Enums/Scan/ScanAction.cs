namespace NorveVia.Platform.NativeInterop.Enums.Scan;

/// <summary>
/// Report is zero, the default; the rest count up to Allow (6).
/// </summary>
public enum ScanAction : uint
{
    Report = 0,
    AskUser,
    Detect,
    Postpone,
    Disinfect,
    AskDetect,
    Allow,
}
