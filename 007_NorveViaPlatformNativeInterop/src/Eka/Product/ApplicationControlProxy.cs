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
        /// Holds no state of its own. The native object and service locator are handed to
        /// BaseProxy.
        /// </summary>
        internal  ApplicationControlProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
    }
}
