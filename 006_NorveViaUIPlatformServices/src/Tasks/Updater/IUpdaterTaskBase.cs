/*
 * Defines why an updater stopped and which stage it is in. An updater task exposes its
 * description, percent done, download size and speed, group and rollback flags, last start and
 * finish times, and session id.
 */
using System;

namespace NorveVia.UI.Platform.Services.Tasks.Updater
{

public enum StopReason
{
    Unknown = 0,
    NeverRun,
    Completed,
    Canceled,
    /// <summary>
    /// Failed is pinned to 4, which already follows Canceled at 3, so the explicit value matches
    /// the implicit count.
    /// </summary>
    Failed = 4
};

public enum UpdatingStage
{
    Idle,
    Stopping,
    ConnectingToServer,
    CreatingUpdateList,
    Downloading,
    Installing,
    WaitVapmEngine,
    RollbackRunning,
    InstallingMsp // msp - modules solo package
}

public interface IUpdaterTaskBase
{
    event EventHandler StateChanged;
    event EventHandler StatisticsChanged;

    string Description { get; }

    double ProcessPercentCompleted { get; } //from nativeStatistics

    bool IsRunning { get; } //from nativeStatistics

    ulong DownloadedSizeInBytes { get; }

    uint DownloadSpeedInBytesPerSecond { get; }

    bool IsGroupTask { get; }

    bool IsRollbackTask { get; }

    DateTime? LastStartTime { get; }

    DateTime? LastFinishTime { get; }

    uint GetCurrentSessionId();
}

} // NorveVia.UI.Platform.Services.Tasks.Updater
