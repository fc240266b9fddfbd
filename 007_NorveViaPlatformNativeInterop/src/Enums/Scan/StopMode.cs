namespace NorveVia.Platform.NativeInterop.Enums.Scan;

/// <summary>
/// Nothing is 0, the default; Shutdown through Restart take 1 to 4.
/// </summary>
public enum StopMode : uint
{
    Nothing,
    Shutdown,
    Sleep,
    Hibernate,
    Restart,
}
