/*
 * Exposes stored registry-scan results: whether any exist, the RegistryProblem list, clearing it,
 * marking every problem to fix or not, and whether more problems remain.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 3439314722u)]
    public interface IRegistryProblemRepository : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "HasScanResults" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool HasScanResults();
        #endregion

        #region "GetRegistryProblems" Method
        /// <summary>
        /// Returns the list directly, with no status code and no paging arguments.
        /// </summary>
        IList<RegistryProblem> GetRegistryProblems();
        #endregion

        #region "ClearRegistryProblems" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearRegistryProblems();
        #endregion

        #region "MarkAllRegistryProblemsToFix" Method
        /// <summary>
        /// The mark argument, a one-byte bool, applies to all problems at once; there is no call
        /// here for a single problem.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool MarkAllRegistryProblemsToFix([MarshalAs(UnmanagedType.U1)] bool mark);
        #endregion

        #region "HasMoreRegistryProblems" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool HasMoreRegistryProblems();
        #endregion
        #endregion
    }    
    #endregion
}
