/*
 * Lists the states the updater status bar can show, covering the age of the bases, pending
 * restarts, and running updates, rollbacks or MSP installs.
 */
namespace NorveVia.Kis.UI.Protection.ViewModel.Updater
{
    public enum UpdaterStatusBarState
    {
        ActualBases,
        CorruptedBases,
        VeryOldBases,
        OldBases,
        OldBasesInGracePeriod,
        UpdatedAndRebootNeeded,
        UpdatedAndProductRestartNeeded,
        SomeBasesNeedUpdate,
        UpdateApplication,
        UpdateIsRunning,
        RollbackIsRunning,
        InstallingMsp
    }
}
