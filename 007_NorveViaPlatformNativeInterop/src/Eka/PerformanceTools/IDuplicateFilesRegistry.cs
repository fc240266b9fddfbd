/*
 * Serves results of a duplicate-file scan: a total, pages of DuplicateFilesGroup records filtered
 * by FileType and ordered by SortType, and removal of a file or its record by uint id. Status
 * calls report whether data exists and was read, and ClearScanData drops it.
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

    [Interface(Id = 2190096436u)]
    public interface IDuplicateFilesRegistry : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "GetTotalScanResult" Method
        TotalDuplicateFilesScanResult GetTotalScanResult();
        #endregion

        #region "GetRecords" Method
        /// <summary>
        /// pageNumber and pageSize select the page; sortAscending travels as a one-byte bool, as
        /// its U1 attribute states.
        /// </summary>
        IList<DuplicateFilesGroup> GetRecords(FileType fileType, uint pageNumber, uint pageSize, [MarshalAs(UnmanagedType.U1)] bool sortAscending, SortType sortBy);
        #endregion

        #region "RemoveFile" Method
        /// <summary>
        /// RemoveFile and RemoveRegistryRecord take the same kind of uint id but differ in target,
        /// the file itself or only its registry record.
        /// </summary>
        ResultCode RemoveFile(uint id);
        #endregion

        #region "RemoveRegistryRecord" Method
        ResultCode RemoveRegistryRecord(uint id);
        #endregion

        #region "IsFileRemovalAllowed" Method
        ResultCode IsFileRemovalAllowed(string filePath);
        #endregion

        #region "RemoveFilesGroupsWithRemovedDuplicates" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool RemoveFilesGroupsWithRemovedDuplicates();
        #endregion

        #region "ClearScanData" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearScanData();
        #endregion

        #region "GetScanDataStatus" Method
        /// <summary>
        /// The one-byte return is separate from the two out flags, which need no initial values.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetScanDataStatus(out bool hasData, out bool isDataReadByUser);
        #endregion

        #region "MarkResultAsReadByUser" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool MarkResultAsReadByUser();
        #endregion
        #endregion
    }    
    #endregion
}
