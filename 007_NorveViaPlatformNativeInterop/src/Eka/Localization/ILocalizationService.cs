/*
 * Passes a new culture string to the implementation through one call, CultureChanged.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Localization
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 2586006087u)]
    public interface ILocalizationService : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "CultureChanged" Method
        /// <summary>
        /// MarshalAs U1 makes the bool return travel as a single byte instead of the default
        /// four-byte Win32 BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CultureChanged(string culture);
        #endregion
        #endregion
    }    
    #endregion
}
