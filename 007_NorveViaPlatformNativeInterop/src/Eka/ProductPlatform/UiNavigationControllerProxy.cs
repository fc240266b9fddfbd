/*
 * Presents a native object as IUiNavigationController through BaseProxy. StartNavigation throws
 * the exception from NativeObjectCall.Absent(), so calling it through the interface yields neither
 * true nor false.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    internal class UiNavigationControllerProxy : Details.BaseProxy, IUiNavigationController
    {
        unsafe internal UiNavigationControllerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUiNavigationController.StartNavigation() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
