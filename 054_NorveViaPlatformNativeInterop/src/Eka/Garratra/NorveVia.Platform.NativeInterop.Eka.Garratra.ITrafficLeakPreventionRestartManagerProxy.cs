/*
 * Presents an eka.IObject pointer as ITrafficLeakPreventionStateProvider, forwarding both native
 * pointers to BaseProxy.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    internal class TrafficLeakPreventionStateProviderProxy : BaseProxy, ITrafficLeakPreventionStateProvider
    {
        internal unsafe TrafficLeakPreventionStateProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// This never yields true or false; it throws the exception that NativeObjectCall.Absent()
        /// returns.
        /// </summary>
        bool ITrafficLeakPreventionStateProvider.IsTrafficBlocked() => throw NativeObjectCall.Absent();
    }
}
