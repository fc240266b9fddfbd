/*
 * Sixteen pairs: value is the first word's index plus four times the second's, Unknown 0 to Bad 3,
 * so WarningBad is 2 + 4·3 = 14.
 */
namespace NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel
{
    public enum CompositeStatus
    {
        UnknownUnknown,
        NormalUnknown,
        WarningUnknown,
        BadUnknown,
        UnknownNormal,
        NormalNormal,
        WarningNormal,
        BadNormal,
        UnknownWarning,
        NormalWarning,
        WarningWarning,
        BadWarning,
        UnknownBad,
        NormalBad,
        WarningBad,
        BadBad,
    }
}
