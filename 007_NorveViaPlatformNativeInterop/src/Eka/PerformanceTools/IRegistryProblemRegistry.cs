/*
 * Contract, interface id 2900915239, for reading and clearing registry scan results. Both methods
 * return a bool marshalled as one byte.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    [Interface(Id = 2900915239)]
    public interface IRegistryProblemRegistry
        : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Besides the bool, GetRecords reports through out parameters whether the task finished
        /// and which problems were found.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetRecords(out bool wasTaskFinished, out System.Collections.Generic.IList<RegistryProblem> result);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ClearScanData();
    }
}
