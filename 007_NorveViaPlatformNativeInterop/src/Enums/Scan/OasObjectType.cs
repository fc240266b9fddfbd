namespace NorveVia.Platform.NativeInterop.Enums.Scan;

/// <summary>
/// File is 0, the default value; Amsi is 1.
/// </summary>
public enum OasObjectType
{
    File,
    Amsi
}
