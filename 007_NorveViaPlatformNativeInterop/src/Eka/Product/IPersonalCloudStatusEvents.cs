/*
 * Tells a listener that personal cloud state turned on or off.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 4174018905u)]
    public interface IPersonalCloudStatusEvents : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "OnPersonalCloudStateChange" Method
        /// <summary>
        /// The new state arrives as the argument, so the listener need not query
        /// IPersonalCloudStatusProvider; both argument and return travel as one-byte bools.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPersonalCloudStateChange([MarshalAs(UnmanagedType.U1)] bool enabled);
        #endregion
        #endregion
    }    
    #endregion
}
