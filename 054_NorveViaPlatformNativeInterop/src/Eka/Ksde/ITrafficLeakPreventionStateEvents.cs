using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic Interface ITrafficLeakPreventionStateEvents
 *
 * @brief Notifies about detection of traffic leaks from current machine
 */
[Interface(Id = 0xFC93232E)]
public interface ITrafficLeakPreventionStateEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic ITrafficLeakPreventionStateEvents_PlFn_OnTrafficBlockedStateChanged
   *
   * @brief Notifies that prevention for traffic leak was changed
   *
   * @param isBlocked True if traffic is blocked due to leak, otherwise False
   *
   * @return true if event was accepted and processed, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnTrafficBlockedStateChanged([MarshalAs(UnmanagedType.U1)] bool isBlocked);
}
