/*
 * Receives network state changes as a NetworkState; it matches IInternetStateEvents in shape but
 * carries a separate interface id, so an object implements each one it listens on.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 2345842668u)]
    public interface INetworkStateEvents : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "OnNetworkStateChanged" Method
        /// <summary>
        /// Handlers must also expect Undefined (0); the return is a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnNetworkStateChanged(NetworkState newState);
        #endregion
        #endregion
    }    
    #endregion
}
