/*
 * Undefined is 0xffffffff, uint.MaxValue, so default(KeyAdditionalInfoScheme) is Reserved, not
 * Undefined; an unset field reads as Reserved.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum KeyAdditionalInfoScheme: uint
    {
        Undefined = 0xffffffffu,
        Reserved = 0,
        BestBuy = 1,
    }
    #endregion
}
