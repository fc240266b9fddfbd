/*
 * Lists startup items as StartupItemDescriptor values and switches one on or off by passing a
 * descriptor back.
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

    [Interface(Id = 2725352710u)]
    public interface IStartupApplicationsManager : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "GetStartupItems" Method
        /// <summary>
        /// sendAbTestStat travels as a one-byte bool; the list comes back directly with no status
        /// code.
        /// </summary>
        IList<StartupItemDescriptor> GetStartupItems([MarshalAs(UnmanagedType.U1)] bool sendAbTestStat);
        #endregion

        #region "SetStartupItemEnabled" Method
        /// <summary>
        /// Takes a descriptor, such as one GetStartupItems returned, plus the wanted state, and
        /// reports success as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetStartupItemEnabled(StartupItemDescriptor descriptor, [MarshalAs(UnmanagedType.U1)] bool isEnabled);
        #endregion
        #endregion
    }    
    #endregion
}
