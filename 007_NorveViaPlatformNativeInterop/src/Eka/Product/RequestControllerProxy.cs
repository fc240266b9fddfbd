/*
 * Managed proxy that exposes a native object as IRequestController, the type of the out controller
 * in IApplicationControl.GetInfoForModulesInFolderAsync. Cancel throws the exception from
 * NativeObjectCall.Absent() instead of returning a bool.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    internal unsafe class RequestControllerProxy
        : BaseProxy
        , IRequestController
    {
        internal  RequestControllerProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.IRequestController.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
