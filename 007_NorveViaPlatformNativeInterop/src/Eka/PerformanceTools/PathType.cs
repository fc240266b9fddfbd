using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    /// <summary>
    /// Registry and startup-folder locations, each split into machine-wide and per-user.
    /// </summary>
    public enum PathType : uint
    {
        LocalMachineRegistry = 0,
        CurrentUserRegistry = 1,
        CommonStartupFolder = 2,
        CurrentUserStartupFolder = 3,
        // Next free values: the startup list names them (StartupApplicationInfoSource), and no value is given anywhere.
        File = 4,
        Directory = 5,
    }
    #endregion
}
