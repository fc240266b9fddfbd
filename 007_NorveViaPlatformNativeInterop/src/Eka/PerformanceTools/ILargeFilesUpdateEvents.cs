/*
 * Notifies a listener, with no payload, that the set of ignored large files has changed.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 3138212742u)]
    public interface ILargeFilesUpdateEvents : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "OnIgnoredFilesChanged" Method
        /// <summary>
        /// Carries no arguments, so the new set has to be read elsewhere, such as through
        /// GetIgnoredRecords.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnIgnoredFilesChanged();
        #endregion
        #endregion
    }    
    #endregion
}
