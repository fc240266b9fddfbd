/*
 * None (0) and NotMeasured (1) are distinct, so a zero value does not mean the impact was never
 * measured.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum StartupImpact: uint
    {
        None = 0,
        NotMeasured = 1,
        Low = 2,
        Medium = 3,
        High = 4,
    }
    #endregion
}
