namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskStateBalloons.OdsTaskCompleted
{
    /// <summary>
    /// Which threat command the finished-scan balloon offers: the blocking one when threats were
    /// processed or the scan only detected, else the detection-only one.
    /// </summary>
    public enum ThreatProcessType
    {
        BlockingCommand,
        DetectionOnlyCommand
    }
}
