/*
 * Classifies file content as uint values 0 to 4, with Unknown as the 0 default.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.ParentalControl
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum FileContentCategory: uint
    {
        Unknown = 0,
        Audio = 1,
        Video = 2,
        Application = 3,
        Archive = 4,
    }
    #endregion
}
