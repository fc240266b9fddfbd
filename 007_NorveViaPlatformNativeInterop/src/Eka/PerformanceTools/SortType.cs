/*
 * Picks the sort key for the file registries' record queries; Name, 0, is the default.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum SortType: uint
    {
        Name = 0,
        Size = 1,
        Date = 2,
    }
    #endregion
}
