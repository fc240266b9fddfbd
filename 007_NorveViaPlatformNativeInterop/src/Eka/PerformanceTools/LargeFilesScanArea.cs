/*
 * No member is 0, so default(LargeFilesScanArea) is unnamed; the three areas are 1 to 3.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum LargeFilesScanArea: uint
    {
        StandardFolders = 1,
        AllUnremovableDrives = 2,
        CustomFolders = 3,
    }
    #endregion
}
