using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic ITrafficEvents
 *
 * @brief Traffic events listener.
 */
[Interface(Id = 0x02BA1605)]
public interface ITrafficEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic ITrafficEvents_PlFn_OnTrafficChanged
   *
   * @brief Traffic status has been changed.
   *
   * @param trafficInfo New traffic information.
   * @return True if event was accepted and processed, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnTrafficChanged(RemainingTrafficInfo trafficInfo);
}

/**
 * @docpublic ITrafficProvider
 *
 * @brief Traffic provider interface.
 */
[Interface(Id = 0x85FAEF4F)]
public interface ITrafficProvider : IUnknownInterface, IDisposable
{
  /**
   * @docpublic ITrafficProvider_PlFn_GetTrafficInfo
   *
   * @brief Get traffic information. This function is synchronous. If no cached value available will be returned
   * empty data.
   *
   * @param trafficInfo Detailed traffic information.
   * @return ResultCode Operation result
   */
  ResultCode GetTrafficInfo(out RemainingTrafficInfo trafficInfo);
}
