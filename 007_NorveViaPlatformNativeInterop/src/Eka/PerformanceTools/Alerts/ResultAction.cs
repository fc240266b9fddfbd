/*
 * NoAction is 0 and so the default; RemindLater, 1, is the only other outcome.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.Alerts
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum ResultAction : uint
    {
        NoAction = 0,
        RemindLater = 1,
    }
    #endregion
}
