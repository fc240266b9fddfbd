/*
 * Holds the reason, state, progress and result of sending a report, with defaults for a report to
 * support that has not started.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Core.Enums.Support;

namespace NorveVia.UI.Platform.Services.ErrorReporting
{
  public sealed class SendingContext
  {
    public SendingContext()
    {
      Reason = SendingReportReason.SendToSupport;
      SendingState = SendingReportState.Unknown;
      Result = SendingReportError.SENDING_ERROR_NONE;
    }

    public SendingReportReason Reason { get; set; }
    public SendingReportState SendingState { get; set; }
    public double Progress { get; set; }
    public SendingReportError Result { get; set; }

    /// <summary>
    /// Each of the four properties is copied into a new instance, so later assignments to the
    /// source do not change the copy.
    /// </summary>
    public SendingContext Clone()
    {
      return new SendingContext
             {
               Reason = Reason,
               SendingState = SendingState,
               Progress = Progress,
               Result = Result
             };
    }
  }
}
