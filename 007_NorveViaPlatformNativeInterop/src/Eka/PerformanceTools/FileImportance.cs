/*
 * A two-value flag whose default, 0, is NotImportant; Important is 1 and nothing else is named.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum FileImportance: uint
    {
        NotImportant = 0,
        Important = 1,
    }
    #endregion
}
