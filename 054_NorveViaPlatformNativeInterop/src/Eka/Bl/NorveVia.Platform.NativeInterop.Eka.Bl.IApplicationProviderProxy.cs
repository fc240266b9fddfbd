using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Managed wrapper that exposes the native IApplicationProvider object through BaseProxy.
    /// </summary>
    internal class ApplicationProviderProxy : BaseProxy, IApplicationProvider
    {
        /// <summary>
        /// Both native pointers go straight to BaseProxy; no own state.
        /// </summary>
        internal unsafe ApplicationProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
