/*
 * Declares ForbiddenAppsProxy as a BaseProxy that implements IForbiddenApps, handing both
 * constructor pointers to the base class.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ForbiddenApps
{
internal partial class ForbiddenAppsProxy : BaseProxy, IForbiddenApps {
    internal unsafe ForbiddenAppsProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
