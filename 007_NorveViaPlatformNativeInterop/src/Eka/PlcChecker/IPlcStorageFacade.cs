/*
 * Reads and deletes stored Plc records: a range of ids, one PlcRecord by id, and a batch delete.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.PlcChecker
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Interface Declaration

    [Interface(Id = 1505062080u)]
    public interface IPlcStorageFacade : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "GetPlcIds" Method
        /// <summary>
        /// index and count, both ulong, select a range of ids rather than the whole set.
        /// </summary>
        IList<string> GetPlcIds(ulong index, ulong count);
        #endregion

        #region "GetPlc" Method
        PlcRecord GetPlc(string id);
        #endregion

        #region "DeletePlc" Method
        /// <summary>
        /// DeletePlc takes a list of strings and reports overall success as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DeletePlc(IList<string> items);
        #endregion
        #endregion
    }    
    #endregion
}
