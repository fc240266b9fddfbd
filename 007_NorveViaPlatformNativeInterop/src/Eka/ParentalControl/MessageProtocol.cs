/*
 * Names a messaging protocol as uint values 0 to 11; None is 0 and the default, and each later
 * name keeps its fixed number.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.ParentalControl
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum MessageProtocol: uint
    {
        None = 0,
        HTTP = 1,
        SMTP = 2,
        ICQ = 3,
        MSN = 4,
        JBR = 5,
        IRC = 6,
        MMP = 7,
        Yahoo = 8,
        Myspace = 9,
        Facebook = 10,
        Twitter = 11,
    }
    #endregion
}
