/*
 * Updater status: how fresh the bases are, from actual to corrupted or old, the restarts needed
 * after updating, and a running update, rollback or Msp installation.
 */
namespace NorveVia.Kis.UI.Services.Updater
{
    public enum UpdaterStatusState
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
