/*
 * Skip is 0, the default, then AskUser 1, Full 2, Quick 3.
 */
namespace NorveVia.Platform.NativeInterop.Enums.Scan;

public enum DriveScanMode : uint
{
    Skip,
    AskUser,
    Full,
    Quick
}
