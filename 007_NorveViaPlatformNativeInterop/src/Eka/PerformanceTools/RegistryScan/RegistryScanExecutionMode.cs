/*
 * BackgroundScan is 0 and so the default, ahead of Scan at 1; Fix and ScanPromo follow at 2 and 3.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum RegistryScanExecutionMode : uint
    {
        BackgroundScan = 0,
        Scan = 1,
        Fix = 2,
        ScanPromo = 3,
    }
    #endregion
}
