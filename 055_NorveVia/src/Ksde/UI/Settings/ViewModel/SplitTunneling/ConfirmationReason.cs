/*
 * Why a confirmation is raised: split tunneling changes, their KillSwitchEnabled_ variants, and
 * leaving DNS settings, valid or not.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling
{
    public enum ConfirmationReason
    {
        TurningOffSplitTunneling,
        LeaveSplitTunneling,
        KillSwitchEnabled_SaveChanges,
        KillSwitchEnabled_TurningOffSplitTunneling,
        KillSwitchEnabled_TurningOnSplitTunneling,
        KillSwitchEnabled_LeaveSplitTunneling,
        LeaveDnsSettings,
        LeaveDnsInvalidSettings
    }
}
