/*
 * Names the registry area a problem belongs to as uint values 0 to 11, with Unknown as the 0
 * default; a new area needs a new number, not a reused one.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum RegistryProblemType : uint
    {
        Unknown = 0,
        SharedDlls = 1,
        SystemDrivers = 2,
        RecentDocuments = 3,
        StartupFiles = 4,
        WindowsFonts = 5,
        WindowsHelpFiles = 6,
        WindowsSounds = 7,
        ActiveX = 8,
        ApplicationInfo = 9,
        ApplicationPaths = 10,
        ApplicationSettings = 11,
    }
    #endregion
}
