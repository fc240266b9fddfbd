/*
 * Managed proxy that presents a native object as IApplicationControl. It covers module information
 * for a single path, for a folder (synchronously or through a callback), for running and
 * inventoried modules, and category lookups. The constructor forwards its pointers to BaseProxy.
 * All eight explicit members throw the exception from NativeObjectCall.Absent(), so none of them
 * returns a status, fills a list or starts a request.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    internal unsafe class ApplicationControlProxy
        : BaseProxy
        , IApplicationControl
    {
        /// <summary>
        /// Nothing runs beyond the base constructor, and the proxy keeps no state of its own.
        /// </summary>
        internal  ApplicationControlProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.IApplicationControl.GetInfoForModule(string @path, ref global::NorveVia.Platform.NativeInterop.Eka.Product.ExecutableInfo @executableInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Because the body throws, the ref executablesInfo list keeps whatever the caller passed,
        /// and isRecursive is never read.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IApplicationControl.GetInfoForModulesInFolder(string @folderPath, bool @isRecursive, ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.ExecutableInfo> @executablesInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The out controller is never assigned because the body throws first. A caller that
        /// catches the exception has no IRequestController to cancel, and this code never invokes
        /// the callback.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.IApplicationControl.GetInfoForModulesInFolderAsync(string @folderPath, bool @isRecursive, bool @includeModules, global::NorveVia.Platform.NativeInterop.Eka.Product.IModuleInventoryCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Product.IRequestController @controller) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IApplicationControl.GetInfoForRunningModules(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.ExecutableInfo> @executablesInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IApplicationControl.GetInfoForInventoriedModules(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.ExecutableInfo> @executablesInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IApplicationControl.GetLocalizedCategory(string @klCategoryGUID, ref global::NorveVia.Platform.NativeInterop.Eka.Product.AppCategory @category) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IApplicationControl.GetKLCategories(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.AppCategory> @categories) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref categories tree stays as it was passed in, since the throw comes before any
        /// assignment.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IApplicationControl.GetKLCategoriesTree(ref global::NorveVia.Platform.NativeInterop.Eka.Product.AppCategoriesTree @categories) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
