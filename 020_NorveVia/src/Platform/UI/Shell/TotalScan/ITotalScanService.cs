/*
 * Describes a composite check made of typed tasks. The service starts or cancels the whole check,
 * returns the task for a given TotalScanTaskType, and keeps counts of tasks by outcome. Each task
 * has its own Start, Stop and ResetState methods and a state. Its events carry the task type, so
 * one handler can serve every task.
 */
using System;

namespace NorveVia.Platform.UI.Shell.TotalScan
{
    public enum TotalScanTaskType
    {
        Bases,
        WeakSettings,
        AppUpdater,
        UnUsedApp,
        CompromisedAccounts,
        CompromisedPhoneNumber,
        ScanHomeNetwork,
        SpeedUpComputer,
        DuplicateFiles,
        BigFiles,
        QuickScan,
        DatabaseUpdater,
    }

    /// <summary>
    /// Values count up implicitly, from Expired at 0 to Danger at 11.
    /// </summary>
    public enum ScanTaskState
    {
        Expired,
        InProgress,
        Success,
        Warning,
        Error,
        Info,
        Idle,
        None,
        Done,
        Disabled,
        Undefined,
        Danger
    }

    public interface ITotalScanTask
    {
        void Start();

        void Stop();

        void ResetState();

        bool IsAvailable { get; }

        TotalScanTaskType TaskType { get; }

        ScanTaskState State { get; }
        event Action<TotalScanTaskType, ScanTaskState> TaskStateChanged;

        event Action<TotalScanTaskType, bool> TaskAvailabilityChanged;
    }

    public interface ITotalScanService
    {
        int TaskCount { get; }
        int CompletedTaskCount { get; }
        int WarningTaskCount { get; }
        int FailedTaskCount { get; }
        int NotStartedTaskCount { get; }

        bool IsCanceled { get; }
        bool IsProgress { get; }
        bool IsResultsExpired { get; }
        bool HasStartCheckBeenCalled { get; }

        /// <summary>
        /// This is the only settable member, so callers can record whether the modal window has
        /// been shown.
        /// </summary>
        bool HasShownModalWindow { get; set;  }

        void CancelCheck();

        void StartCheck();

        ITotalScanTask GetTotalScanTask(TotalScanTaskType type);

        event Action<bool> IsProgressChanged;

        event EventHandler CompletedTaskCountChanged;

        event EventHandler ResultsExpired;

        event Action<TotalScanTaskType, ScanTaskState> TaskStatusChanged;
    }
}
