namespace NorveVia.Platform.NativeInterop.Enums.Wizards.Avz;

/// <summary>
/// Starts at 1, so 0 has no name; Fix is 2, Undo 5.
/// </summary>
public enum ScriptMode
{
    Check = 1,
    Fix,
    SuperFix,
    CheckUndo,
    Undo
}
