namespace NorveVia.Platform.NativeInterop.Eka;

/// <summary>
/// This class has no members.
/// </summary>
public class OsVersionInfoProvider
{
}
