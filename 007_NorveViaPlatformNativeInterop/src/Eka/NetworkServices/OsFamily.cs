using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    /// <summary>
    /// Values cross as uint; Unknown is 0.
    /// </summary>
    public enum OsFamily: uint
    {
        Unknown = 0,
        Windows = 1,
        Apple = 2,
        Android = 3,
        Blackberry = 4,
        // Next free value: the HDP converter names it, and no value is given anywhere.
        Linux = 5,
    }
    #endregion
}
