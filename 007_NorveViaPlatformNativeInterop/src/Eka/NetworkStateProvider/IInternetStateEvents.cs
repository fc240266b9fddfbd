/*
 * Receives internet state changes as a NetworkState; it has the same shape as INetworkStateEvents
 * but its own interface id, so the two are not interchangeable.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 3719781932u)]
    public interface IInternetStateEvents : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "OnInternetStateChanged" Method
        /// <summary>
        /// newState can be Undefined (0) as well as Connected or Disconnected, so a handler must
        /// cover all three.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnInternetStateChanged(NetworkState newState);
        #endregion
        #endregion
    }    
    #endregion
}
