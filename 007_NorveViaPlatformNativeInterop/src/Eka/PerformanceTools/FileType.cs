/*
 * Plain sequential values, not flags: Video is 0 and All is just 5, so Audio | Other (1 | 4) lands
 * on All by accident.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum FileType : uint
    {
        Video = 0,
        Audio = 1,
        Photo = 2,
        Document = 3,
        Other = 4,
        All = 5,
    }
    #endregion
}
