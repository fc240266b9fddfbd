using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic IVpnProviderForcedSwitchDetector
 *
 * @brief Detects forced provider switch
 * 
 * Detects a provider switch that took place when previous connection failed and it must be reported.
 */
[Interface(Id = 0x8DFDCF47)]
public interface IVpnProviderForcedSwitchDetector : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IVpnProviderForcedSwitchDetector_PlFn_IsDetected
   *
   * @brief Provide forced provider switch information if it took place
   *
   * Status and description of the provider switch if it has got and must be reported.
   *
   * @param info Forced provider switch information if any has got to be reported
   * @return ResultCode Operation completion result.
   * ResultCode.E_IGNORED Almost certainly that OnProviderChanged method was called before the connection activation
   * procedure being completed. This case must be ignored. The call to the method IsDetected could be repeated after
   * connection activation will be completed after IVpnConnectionEvents.OnConnectionStateChanged is called.
   * Otherwise the information returned by IsDetected must be ignored
   * ResultCode.E_SUCCESS Forced switch is detected and must be reported
   * ResultCode.eFail No forced switch has got to any provider to report
   */
  ResultCode IsDetected(out VpnProviderForcedSwitchInfo info);
}
