/*
 * Receives a single signal, CloseAllRequests, with no arguments.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 3265567162u)]
    public interface IKsnAgreementRequstBreakerEvents : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "CloseAllRequests" Method
        /// <summary>
        /// The handler gets no list of requests, so it acts on whatever it tracks itself; the bool
        /// comes back as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CloseAllRequests();
        #endregion
        #endregion
    }    
    #endregion
}
