using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    /// <summary>
    /// The events that the native side raises on a monitoring task's state change, implemented by
    /// MonitoringTaskStateEvents (M_MONITORING_SOLUTION_TASK_STATE_EVENTS). The code gives no interface id for it.
    /// </summary>
    public interface IMonitoringTaskStateEvents
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnTaskStateChanged(string taskName, TaskExecutionState previousState, TaskExecutionState currentState, uint initiator, IList<byte> initiatorPrincipalId);
    }
}
