/*
 * Four states in a 2 by 2 grid; the numbers line up so bit 0 marks Warning and bit 1 marks
 * Disabled, making DisabledWarning 3.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum Icon: uint
    {
        MainNormal = 0,
        MainWarning = 1,
        DisabledNormal = 2,
        DisabledWarning = 3,
    }
    #endregion
}
