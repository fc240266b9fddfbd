/*
 * Names three binding states as uint values; NeverBeenBound is 0, so an unset value reads as never
 * bound.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum BrinenoBindingState: uint
    {
        NeverBeenBound = 0,
        Bound = 1,
        Unbound = 2,
    }
    #endregion
}
