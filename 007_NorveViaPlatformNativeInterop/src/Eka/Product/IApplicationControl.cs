/*
 * Collects ExecutableInfo for one module, a folder, running modules or inventoried modules, and
 * reads application categories as a flat list, a tree or one localized entry. The folder query has
 * a synchronous form that fills a ref list and an asynchronous form that streams results to an
 * IModuleInventoryCallback and hands back an IRequestController for cancelling.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //Interface Declaration
    [Interface(Id = 3952917146u)]
    public interface IApplicationControl : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        #region //Method Declarations
        #region "GetInfoForModule" Method
        /// <summary>
        /// The single-module call reports through a ResultCode and fills a ref ExecutableInfo that
        /// the caller must assign first.
        /// </summary>
        ResultCode GetInfoForModule(string path, ref ExecutableInfo executableInfo);
        #endregion

        #region "GetInfoForModulesInFolder" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetInfoForModulesInFolder(string folderPath, [MarshalAs(UnmanagedType.U1)] bool isRecursive, ref IList<ExecutableInfo> executablesInfo);
        #endregion

        #region "GetInfoForModulesInFolderAsync" Method
        /// <summary>
        /// isRecursive and includeModules travel as one-byte bools; the out controller needs no
        /// initial value.
        /// </summary>
        ResultCode GetInfoForModulesInFolderAsync(string folderPath, [MarshalAs(UnmanagedType.U1)] bool isRecursive, [MarshalAs(UnmanagedType.U1)] bool includeModules, IModuleInventoryCallback callback, out IRequestController controller);
        #endregion

        #region "GetInfoForRunningModules" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetInfoForRunningModules(ref IList<ExecutableInfo> executablesInfo);
        #endregion

        #region "GetInfoForInventoriedModules" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetInfoForInventoriedModules(ref IList<ExecutableInfo> executablesInfo);
        #endregion

        #region "GetLocalizedCategory" Method
        /// <summary>
        /// Looks up one category by its klCategoryGUID string and fills a ref AppCategory,
        /// returning a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetLocalizedCategory(string klCategoryGUID, ref AppCategory category);
        #endregion

        #region "GetKLCategories" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetKLCategories(ref IList<AppCategory> categories);
        #endregion

        #region "GetKLCategoriesTree" Method
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetKLCategoriesTree(ref AppCategoriesTree categories);
        #endregion
        #endregion
    }
    #endregion

}
