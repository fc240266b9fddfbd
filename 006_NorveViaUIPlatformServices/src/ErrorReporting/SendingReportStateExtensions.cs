/*
 * Sorts report sending states into three groups: ready to start, finished, and in progress.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;

namespace NorveVia.UI.Platform.Services.ErrorReporting
{
  public static class SendingReportStateExtensions
  {
    public static bool CanStart(this SendingReportState state)
    {
      return state == SendingReportState.Unknown;
    }

    /// <summary>
    /// Only done, canceled and error states count as finished here.
    /// </summary>
    public static bool IsFinished(this SendingReportState state)
    {
      return state == SendingReportState.Done || state == SendingReportState.SENDING_STATE_CANCELED || state == SendingReportState.Error;
    }

    public static bool IsInProgress(this SendingReportState state)
    {
      // Every state belongs to exactly one group, because Unknown is not a finished state; any
      // state other than those four counts as in progress.
      return !IsFinished(state) && !CanStart(state);
    }
  }
}
