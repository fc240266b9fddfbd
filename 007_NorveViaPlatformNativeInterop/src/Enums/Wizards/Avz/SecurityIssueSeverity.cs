namespace NorveVia.Platform.NativeInterop.Enums.Wizards.Avz;

/// <summary>
/// Values rise from None (0) to Critical (3).
/// </summary>
public enum SecurityIssueSeverity
{
    None,
    Information,
    Warning,
    Critical,
}
