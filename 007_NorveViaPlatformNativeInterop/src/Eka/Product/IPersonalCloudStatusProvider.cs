/*
 * Reads whether personal cloud is enabled through one call.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 805147788u)]
    public interface IPersonalCloudStatusProvider : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "GetPersonalCloudState" Method
        /// <summary>
        /// The state comes back through a ref bool, so the caller assigns it first, and the
        /// ResultCode tells whether the read worked.
        /// </summary>
        ResultCode GetPersonalCloudState(ref bool enabled);
        #endregion
        #endregion
    }    
    #endregion
}
