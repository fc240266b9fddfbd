/*
 * Serves results of a large-file scan: a total, pages of LargeFileInfo filtered and sorted,
 * removal of a file or its record by uint id, and an ignored list that ids move into and out of.
 * Status, read-mark and clear calls manage the stored scan data.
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

    [Interface(Id = 2757995976u)]
    public interface ILargeFilesRegistry : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "GetTotalScanResult" Method
        TotalLargeFilesScanResult GetTotalScanResult();
        #endregion

        #region "GetRecords" Method
        /// <summary>
        /// Same paging shape as the duplicate registry: a FileType filter, page number and size, a
        /// one-byte sort direction and a SortType key.
        /// </summary>
        IList<LargeFileInfo> GetRecords(FileType fileType, uint pageNumber, uint pageSize, [MarshalAs(UnmanagedType.U1)] bool sortAscending, SortType sortBy);
        #endregion

        #region "RemoveRegistryRecord" Method
        ResultCode RemoveRegistryRecord(uint id);
        #endregion

        #region "RemoveFile" Method
        ResultCode RemoveFile(uint id);
        #endregion

        #region "ClearScanData" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearScanData();
        #endregion

        #region "GetScanDataStatus" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetScanDataStatus(out bool hasData, out bool isDataReadByUser);
        #endregion

        #region "MarkResultAsReadByUser" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool MarkResultAsReadByUser();
        #endregion

        #region "AddFilesToIgnored" Method
        /// <summary>
        /// AddFilesToIgnored and RemoveFilesFromIgnored take lists of uint ids and report overall
        /// success as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool AddFilesToIgnored(IList<uint> ids);
        #endregion

        #region "RemoveFilesFromIgnored" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool RemoveFilesFromIgnored(IList<uint> ids);
        #endregion

        #region "GetIgnoredRecords" Method
        /// <summary>
        /// Ignored records come back as one list, with sort options but no FileType filter or
        /// paging.
        /// </summary>
        IList<LargeFileInfo> GetIgnoredRecords([MarshalAs(UnmanagedType.U1)] bool sortAscending, SortType sortBy);
        #endregion
        #endregion
    }    
    #endregion
}
