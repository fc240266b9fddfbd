/*
 * Presents an eka.IObject pointer as IVpnReadinessStateProvider, passing both native pointers to
 * BaseProxy.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    internal class VpnReadinessStateProviderProxy : BaseProxy, IVpnReadinessStateProvider
    {
        internal unsafe VpnReadinessStateProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// GetState and RefreshState both throw the exception that NativeObjectCall.Absent()
        /// returns, so no ReadinessState is produced.
        /// </summary>
        ReadinessState IVpnReadinessStateProvider.GetState() => throw NativeObjectCall.Absent();

        bool IVpnReadinessStateProvider.RefreshState() => throw NativeObjectCall.Absent();
    }
}
