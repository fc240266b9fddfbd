using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ui.Facade;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using System;
using ITaskManager = NorveVia.Platform.NativeInterop.ITaskManager;
using IEkaV2TaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.UI.Platform.Services.Tasks.Updater;

/// <summary>
/// The product's bases update task (the Updater profile): starts and stops it, and tells its
/// current stage. Whether an update may run at all is the licence's answer.
/// </summary>
public sealed class UpdaterTask : UpdaterTaskBase, IUpdaterTask
{
    private readonly string _taskName;
    private readonly Lazy<IUpdateAvailabilityProvider> _updateAvailabilityProvider;

    public UpdaterTask(
        ITaskManager taskManager,
        IEkaV2TaskManager ekaV2TaskManager,
        ITaskStateEventsSubscription taskStateEventsSubscription,
        OptionalService<MspInstallFinishedEventsSubscription> mspEventsSubscription,
        IUpdateStatisticsAdapter updateStatisticsAdapter,
        IdleStateProvider idleStateProvider,
        Lazy<IUpdateAvailabilityProvider> updateAvailabilityProvider)
        : this(PragueTaskIdConverter.GetTaskNativeName(PragueTaskId.Updater), taskManager, ekaV2TaskManager, taskStateEventsSubscription,
            mspEventsSubscription, updateStatisticsAdapter, idleStateProvider, updateAvailabilityProvider)
    {
    }

    private UpdaterTask(
        string taskName,
        ITaskManager taskManager,
        IEkaV2TaskManager ekaV2TaskManager,
        ITaskStateEventsSubscription taskStateEventsSubscription,
        OptionalService<MspInstallFinishedEventsSubscription> mspEventsSubscription,
        IUpdateStatisticsAdapter updateStatisticsAdapter,
        IdleStateProvider idleStateProvider,
        Lazy<IUpdateAvailabilityProvider> updateAvailabilityProvider)
        : base(taskName, ProfileName.Updater, taskManager, ekaV2TaskManager, taskStateEventsSubscription, mspEventsSubscription,
            updateStatisticsAdapter, idleStateProvider)
    {
        _taskName = taskName;
        _updateAvailabilityProvider = Guard.EnsureArgumentIsNotNull(updateAvailabilityProvider);
    }

    public bool IsUpdateAllowed => _updateAvailabilityProvider.Value.IsUpdateAllowed;

    /// <summary>
    /// True from the start of the run until the follow-up MSP install has reported back.
    /// </summary>
    public bool IsUpdateRunning => UpdatingStage != UpdatingStage.Idle;

    /// <summary>
    /// The task reports no stage of its own: a running task is connecting until it has downloaded
    /// something, then downloading; a completed run waits for the MSP install.
    /// </summary>
    public UpdatingStage UpdatingStage
    {
        get
        {
            if (!MspFinished && BasesTaskCompleted)
            {
                return UpdatingStage.InstallingMsp;
            }

            if (!IsRunning)
            {
                return UpdatingStage.Idle;
            }

            return DownloadedSizeInBytes > 0 ? UpdatingStage.Downloading : UpdatingStage.ConnectingToServer;
        }
    }

    public void Start(RequestInitiatorType initiator = RequestInitiatorType.ScanTaskManager) => RequestState(TaskRequestState.Run, initiator);

    public void Stop(RequestInitiatorType initiator = RequestInitiatorType.ScanTaskManager) => RequestState(TaskRequestState.Stop, initiator);

    private void RequestState(TaskRequestState state, RequestInitiatorType initiator)
    {
        TaskManager.TrySetProfileState(_taskName, state, DelayFlags.None, out var result);
        TraceInfo("Request {0} by {1}: {2}", state, initiator, result);
    }
}
