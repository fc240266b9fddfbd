/*
 * Registry is 0, so a TaskType left unset means the registry task, not junk files.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum TaskType: uint
    {
        Registry = 0,
        JunkFiles = 1,
    }
    #endregion
}
