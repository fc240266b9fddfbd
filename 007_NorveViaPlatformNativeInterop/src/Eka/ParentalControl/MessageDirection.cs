/*
 * No member is 0, so default(MessageDirection) is an unnamed value; Inbound is 1 and Outbount 2.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.ParentalControl
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum MessageDirection: uint
    {
        Inbound = 1,
        Outbount = 2,
    }
    #endregion
}
