/*
 * Loads and saves a list of StartupItemDescriptor values keyed by a user SID string.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 2519656103u)]
    public interface IStartupApplicationsRegistry : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "GetScanResult" Method
        /// <summary>
        /// The list is ref, not out, so the caller must assign the variable, null included, before
        /// calling; the implementation may replace it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetScanResult(string userSid, ref IList<StartupItemDescriptor> startupItems);
        #endregion

        #region "SaveScanData" Method
        /// <summary>
        /// SaveScanData also takes the list by ref, so the caller's variable can change after a
        /// save.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SaveScanData(string userSid, ref IList<StartupItemDescriptor> startupItems);
        #endregion
        #endregion
    }    
    #endregion
}
