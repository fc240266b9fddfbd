/*
 * Wraps a native object and its service locator as a managed IVpnProviderForcedSwitchDetector,
 * passing both to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
  /// <inheritdoc/>
  internal class VpnProviderForcedSwitchDetectorProxy : BaseProxy, IVpnProviderForcedSwitchDetector
  {
    internal unsafe VpnProviderForcedSwitchDetectorProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// IsDetected is reachable only through the interface and throws the
        /// NativeObjectCall.Absent() exception. Because of that, no ResultCode is returned and the
        /// out info is never assigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IVpnProviderForcedSwitchDetector.IsDetected(out global::NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderForcedSwitchInfo @info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
