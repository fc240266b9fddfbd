/*
 * Abstract entry state implementing IHandleableStateBehavior. Each feature subclass decides in
 * Handle which state to move to.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

public abstract class CompromisedDataNotStartedTaskState : TaskStateBase, IHandleableStateBehavior
{
    protected CompromisedDataNotStartedTaskState(IScanTaskBehavior scanTaskBehavior)
        : base(scanTaskBehavior)
    {
    }

    public abstract void Handle();
}
