/*
 * UntilReboot is zero, the default; UntilManualResume is -1.
 */
namespace NorveVia.Platform.NativeInterop.Enums.Protection;

public enum ProtectionPauseMode
{
    ForSpecifiedInterval = 0x40000000,
    UntilReboot = 0,
    UntilManualResume = -1
}
