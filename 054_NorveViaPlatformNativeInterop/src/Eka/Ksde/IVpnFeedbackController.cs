using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic IVpnFeedbackController
 *
 * @brief VPN feedback API of KSDE for connection states.
 */
[Interface(Id = 0x9E296925)]
public interface IVpnFeedbackController : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IVpnFeedbackController_PlFn_GetActiveTrigger
   *
   * @brief Get current feedback completion information for the top feedback.
   *
   * @return Get actual feedback completion information.
   */
  VpnFeedbackTrigger GetActiveTrigger();

  /**
   * @docpublic IVpnFeedbackController_PlFn_IncrementTrigger
   *
   * @brief Increments internal counter for every specific trigger based on provided argument.
   *
   * @param feedbackTrigger Feedback trigger type.
   * @return Returns true if trigger of this type is already active.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool IncrementTrigger(VpnFeedbackTrigger feedbackTrigger);

  /**
   * @docpublic IVpnFeedbackController_PlFn_DecrementTrigger
   *
   * @brief Decrements internal counter for every specific trigger based on provided argument.
   *
   * @param feedbackTrigger Feedback trigger type.
   * @return Returns true if trigger of this type is *still* active.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool DecrementTrigger(VpnFeedbackTrigger feedbackTrigger);

  /**
   * @docpublic IVpnProtocolFeedbackEvents_PlFn_MarkFeedbackCanceled
   *
   * @brief Notifies that processing of feedback was cancelled on customer side.
   *
   * @param feedbackTrigger Feedback trigger type.
   * @return Returns true if current feedback completion marker is exactly same as provided as argument trigger.
   * Returns false in all other cases.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool MarkFeedbackCanceled(VpnFeedbackTrigger feedbackTrigger);

  /**
   * @docpublic IVpnProtocolFeedbackEvents_PlFn_MarkFeedbackCanceled
   *
   * @brief Notifies that processing of feedback was completed on customer side.
   *
   * @param feedbackTrigger Feedback trigger type.
   * @return Returns true if current feedback completion marker is exactly same as provided as argument trigger.
   * Returns false in all other cases.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool MarkFeedbackCompleted(VpnFeedbackTrigger feedbackTrigger);
}
