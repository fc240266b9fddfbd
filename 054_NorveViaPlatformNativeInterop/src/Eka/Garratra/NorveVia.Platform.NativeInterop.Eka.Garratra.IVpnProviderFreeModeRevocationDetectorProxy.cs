/*
 * Presents an eka.IObject pointer as IVpnProviderFreeModeRevocationDetector, with both native
 * pointers passed to BaseProxy.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    internal class VpnProviderFreeModeRevocationDetectorProxy : BaseProxy, IVpnProviderFreeModeRevocationDetector
    {
        internal unsafe VpnProviderFreeModeRevocationDetectorProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// The body throws, so info is never assigned and no ResultCode is returned.
        /// </summary>
        ResultCode IVpnProviderFreeModeRevocationDetector.IsDetected(out NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderFreeModeRevocationInfo info) => throw NativeObjectCall.Absent();
    }
}
