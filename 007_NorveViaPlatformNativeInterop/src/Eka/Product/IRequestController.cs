/*
 * Cancels a request in progress, such as the one GetInfoForModulesInFolderAsync hands back.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{

    #region //Interface Declaration
    [Interface(Id = 2598499685u)]
    public interface IRequestController : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        #region //Method Declarations
        #region "Cancel" Method
        /// <summary>
        /// Cancel reports success as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Cancel();
        #endregion
        #endregion
    }
    #endregion

}
