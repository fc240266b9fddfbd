#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal unsafe class AgreementsPathExProxy
        : BaseProxy
        , IAgreementsPathEx
    {
        /// <summary>
        /// Holds no state of its own. The native object and service locator are handed to
        /// BaseProxy.
        /// </summary>
        internal  AgreementsPathExProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
    }
}
