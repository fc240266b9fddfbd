using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic IVpnFeedbackTriggerEvents
 *
 * @brief Receiver for active feedback trigger changing events.
 */
[Interface(Id = 0xC366264C)]
public interface IVpnFeedbackTriggerEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IVpnFeedbackTriggerEvents_PlFn_OnActiveTriggerChanged
   *
   * @brief Notifies that active feedback trigger was changed.
   *
   * @param newActiveTrigger New active feedback trigger.
   * @return Did subscriber accept the message.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnActiveTriggerChanged(VpnFeedbackTrigger newActiveTrigger);
}
