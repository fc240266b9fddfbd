/*
 * Turns the Current and Total counters that subclasses supply into a completion fraction for a
 * performance tools scan, and logs each read with the task's profile name and state.
 */
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Scan.Common;

public abstract class PerformanceToolsScanTaskStatisticBase<TNativeStatistic> : ScanTaskStatisticBase<TNativeStatistic>, IProgressStatistic where TNativeStatistic : TaskStatistics, new()
{
    protected PerformanceToolsScanTaskStatisticBase(IScanTask scanTask)
        : base(scanTask)
    {
    }

    public override double CompletionPercent
    {
        get
        {
            // A zero Total returns 0 and logs an error instead of dividing by zero.
            if (Total == 0)
            {
                Trace.TraceError($"{GetType().Name} CompletionPercent Total = 0 Task.ProfileName={Task.ProfileName} Task.ProfileState={Task.ProfileState}");
                return 0;
            }
            // Once the task is not running, the fraction is fixed at 1 so a finished task reads as
            // complete. For example, Current 30 of Total 120 while running gives 0.25.
            double completionPercent = Task.IsRunning ? (double)Current / Total : 1;
            Trace.TraceInformation($"{GetType().Name} CompletionPercent={completionPercent} Current={Current} Total={Total} Task.ProfileName={Task.ProfileName} Task.ProfileState={Task.ProfileState}");
            return completionPercent;
        }
    }

    public abstract uint Total { get; }
    public abstract uint Current { get; }
}
