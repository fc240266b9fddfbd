/*
 * Three-way choice: DoNotAllowKsn is 0 and the default, AllowKsn is 1, and DoNotChangeKsnUsage, 2,
 * leaves usage as it was.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum AllowKsnDecision: uint
    {
        DoNotAllowKsn = 0,
        AllowKsn = 1,
        DoNotChangeKsnUsage = 2,
    }
    #endregion
}
