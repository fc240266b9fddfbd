using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ui.Facade;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using ITaskManager = NorveVia.Platform.NativeInterop.ITaskManager;
using IEkaV2TaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.UI.Platform.Services.Tasks.Updater;

/// <summary>
/// The product's rollback of the last bases update (the Rollback profile): its state and progress,
/// read as the updater task's are.
/// </summary>
public sealed class RollbackTask : UpdaterTaskBase
{
    public RollbackTask(
        ITaskManager taskManager,
        IEkaV2TaskManager ekaV2TaskManager,
        ITaskStateEventsSubscription taskStateEventsSubscription,
        OptionalService<MspInstallFinishedEventsSubscription> mspEventsSubscription,
        IUpdateStatisticsAdapter updateStatisticsAdapter,
        IdleStateProvider idleStateProvider)
        : base(PragueTaskIdConverter.GetTaskNativeName(PragueTaskId.Rollback), ProfileName.Rollback, taskManager, ekaV2TaskManager,
            taskStateEventsSubscription, mspEventsSubscription, updateStatisticsAdapter, idleStateProvider)
    {
    }
}
