/*
 * Selects which OperatingSystemInfo flag WindowsVersionCheckExtension returns; the first member is
 * the default.
 */
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors;

public enum WindowsVersionCheckType
{
    IsWin11OrHigher,
    IsWin7OrHigher,
    IsWin8OrHigher,
    IsWin10OrHigher,
    IsWin10Rs6OrHigher
}
