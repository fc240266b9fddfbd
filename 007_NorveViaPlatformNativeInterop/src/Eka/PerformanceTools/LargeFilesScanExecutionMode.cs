/*
 * Values start at 1, leaving the 0 default unnamed; ScanPromo and ScanDuplicatesPromo sit beside
 * Scan and ScanDuplicates.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum LargeFilesScanExecutionMode : uint
    {
        Scan = 1,
        ScanDuplicates = 2,
        ScanPromo = 3,
        ScanDuplicatesPromo = 4,
    }
    #endregion
}
