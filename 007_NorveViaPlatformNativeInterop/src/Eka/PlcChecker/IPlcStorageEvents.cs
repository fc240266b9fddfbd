/*
 * Delivers batches of Plc item strings that were added, deleted or modified, one call per kind of
 * change.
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

    [Interface(Id = 2646665757u)]
    public interface IPlcStorageEvents : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface 
    {
        #region //Method Declarations
        #region "OnPlcItemsAdded" Method
        /// <summary>
        /// Each handler gets a whole list, so one call may carry many items; each returns a
        /// one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPlcItemsAdded(IList<string> items);
        #endregion

        #region "OnPlcItemsDeleted" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPlcItemsDeleted(IList<string> items);
        #endregion

        #region "OnPlcItemsModified" Method
        /// <summary>
        /// Modified items arrive on their own call, apart from adds and deletes, so a listener
        /// keeping a copy must handle all three.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPlcItemsModified(IList<string> items);
        #endregion
        #endregion
    }    
    #endregion
}
