/*
 * Managed proxy typed as ISimplifiedModeController. Its constructor only forwards the native
 * object and service locator pointers to BaseProxy.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    internal unsafe partial class SimplifiedModeControllerProxy
        : BaseProxy
        , ISimplifiedModeController
    {
        internal  SimplifiedModeControllerProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
    }
}
