using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    /// <summary>
    /// Parent interface for ReportWriterApi.
    /// </summary>
    [Details.Interface(Id = 0xB545A7EEu)]
    public interface IReportsWriterService : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                             System.IDisposable
    {
        /// <summary>
        /// Get size of all reports
        /// </summary>
        /// <returns>Reports size</returns>
        UInt64 GetReportsSize();

        /// <summary>
        /// Clear all reports
        /// </summary>
        /// <returns>Result</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearReports();
    }

    /// <summary>
    /// Interface which provides notifications about changes in reports and
    /// statistics.
    /// </summary>
    [Details.Interface(Id = 0x55ED42BCu)]
    public interface IReportsWriterEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                            System.IDisposable
    {
        /// <summary>
        /// Was called on notification announced. 
        /// </summary>
        /// <returns>Result of content updating operation.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnReportsUpdated();

        /// <summary>
        /// Was called on notification announced
        /// </summary>
        /// <returns>Result of content updating operation.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnStatisticsUpdated();

        /// <summary>
        /// Was called on notification announced
        /// </summary>
        /// <returns>Operation result</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnReportsCleared();
    }
}
