/*
 * OnDemand is 0, so an unset start type reads as on demand, not Auto.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.Alerts
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum TaskStartType : uint
    {
        OnDemand = 0,
        Auto = 1,
    }
    #endregion
}
