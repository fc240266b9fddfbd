/*
 * Undefined is 0, so a NetworkState left at its default is neither Connected (1) nor Disconnected
 * (2).
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum NetworkState: uint
    {
        Undefined = 0,
        Connected = 1,
        Disconnected = 2,
    }
    #endregion
}
