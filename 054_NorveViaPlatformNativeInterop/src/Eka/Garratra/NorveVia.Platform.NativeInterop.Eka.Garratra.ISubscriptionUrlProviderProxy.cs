using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Garratra
{
    /// <summary>
    /// Managed wrapper that exposes the native ISubscriptionUrlProvider object through the
    /// BaseProxy plumbing.
    /// </summary>
    internal class SubscriptionUrlProviderProxy : BaseProxy, ISubscriptionUrlProvider
    {
        /// <summary>
        /// Both native pointers go straight to BaseProxy; this class keeps no state of its own.
        /// </summary>
        internal unsafe SubscriptionUrlProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
