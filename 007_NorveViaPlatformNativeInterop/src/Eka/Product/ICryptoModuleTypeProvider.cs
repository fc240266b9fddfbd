/*
 * Reports which CryptoModuleType is in use through one call.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 114897147u)]
    public interface ICryptoModuleTypeProvider : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "GetCryptoModuleType" Method
        /// <summary>
        /// Returns the int-backed enum directly, with no status code; None is 0.
        /// </summary>
        CryptoModuleType GetCryptoModuleType();
        #endregion
        #endregion
    }    
    #endregion
}
