/*
 * Selects how IUrlNormalizer formats its output; Technical is 0 and the default, with UserFrendly
 * and Technical2 beside it.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum NormalizeMode: uint
    {
        Technical = 0,
        UserFrendly = 1,
        Technical2 = 2,
    }
    #endregion
}
