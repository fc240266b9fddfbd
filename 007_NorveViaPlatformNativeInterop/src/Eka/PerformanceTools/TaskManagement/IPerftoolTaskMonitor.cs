/*
 * Lets a caller hold back or release background starts for a TaskType and read that task's
 * TaskState.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 1143633578u)]
    public interface IPerftoolTaskMonitor : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "SuppressBackgroundTaskStart" Method
        /// <summary>
        /// SuppressBackgroundTaskStart and AllowBackgroundTaskStart form a pair per TaskType, each
        /// returning a ResultCode.
        /// </summary>
        ResultCode SuppressBackgroundTaskStart(TaskType taskType);
        #endregion

        #region "AllowBackgroundTaskStart" Method
        ResultCode AllowBackgroundTaskStart(TaskType taskType);
        #endregion

        #region "GetTaskState" Method
        /// <summary>
        /// state is ref, so it needs a value first; a default TaskState is NotStarted (0).
        /// </summary>
        ResultCode GetTaskState(TaskType taskType, ref TaskState state);
        #endregion
        #endregion
    }    
    #endregion
}
