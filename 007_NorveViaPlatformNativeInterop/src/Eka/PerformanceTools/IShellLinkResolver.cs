/*
 * Resolves a file path into a ShellLinkInfo through one call.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 1598976331u)]
    public interface IShellLinkResolver : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "Resolve" Method
        /// <summary>
        /// Takes the path as a plain string and returns ShellLinkInfo directly, with no separate
        /// status code.
        /// </summary>
        ShellLinkInfo Resolve(string filePath);
        #endregion
        #endregion
    }    
    #endregion
}
