namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// Unknown is -1, and no member has 0, so default(ProfileOrigin) has no name.
/// </summary>
public enum ProfileOrigin
{
    Unknown = -1,
    System  =  1,
    User    =  2,
    LocalAdmin  =  3,
    RemoteAdmin =  4,
    Temporary   =  5,
    Private     =  6,
}
