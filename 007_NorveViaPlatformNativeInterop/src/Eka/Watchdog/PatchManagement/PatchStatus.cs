/*
 * Lists patch states as uint values, from None at 0 through Obsolete at 5.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;

public enum PatchStatus : uint
{
    None,
    Applicable,
    Revoked,
    Installed,
    Inconsistent,
    Obsolete
}
