/*
 * Steps of a task from NotStarted (0, the default) through Preprocessed and InProgress to Finished
 * (3).
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum TaskState : uint
    {
        NotStarted = 0,
        Preprocessed = 1,
        InProgress = 2,
        Finished = 3,
    }
    #endregion
}
