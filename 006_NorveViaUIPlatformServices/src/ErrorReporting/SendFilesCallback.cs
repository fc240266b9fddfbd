/*
 * Receives error-report sending callbacks as a COM-visible object with no class interface. Each
 * callback records its value in a property, raises the matching event and returns true. Dispose
 * swaps all handlers for no-ops so that later callbacks reach no former subscriber.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ErrorReporting
{
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class SendFilesCallback : ISendFilesCallback, IUnknownInterface
  {
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Support");

    public SendFilesCallback()
    {
      SendingState = SendingReportState.Unknown;
      Result = SendingReportError.SENDING_ERROR_NONE;
    }

    /// <summary>
    /// Events start with no-op handlers, so raising them never needs a null check.
    /// </summary>
    public event Action<SendingReportState> SendStateChanged = _ => { };
    public event Action<SendingReportError> SendCompleted = _ => { };
    public event Action<double> SendProgress = _ => { };

    public SendingReportState SendingState { get; set; }
    public double Progress { get; set; }
    public SendingReportError Result { get; set; }

    public T QueryInterface<T>()
    {
      // Interface queries through this object are not supported and always throw.
      throw new NotSupportedException();
    }

    public void Dispose()
    {
      // The properties keep being updated by later callbacks; only the event delivery stops.
      SendCompleted = _ => { };
      SendProgress = _ => { };
      SendStateChanged = _ => { };
    }

    public bool OnSendCompleted(SendingReportError sendError)
    {
      Tracer.TraceDebug($"{nameof(SendFilesCallback)}.{nameof(OnSendCompleted)}({sendError})");
      Result = sendError;
      SendCompleted(Result);
      return true;
    }

    public bool OnSendProgress(uint totalPercent)
    {
      Tracer.TraceDebug($"{nameof(SendFilesCallback)}.{nameof(OnSendProgress)}({totalPercent})");
      // The percentage is scaled to a fraction: 45 gives 0.45 and 100 gives 1.0.
      Progress = totalPercent / 100.0;
      SendProgress(Progress);
      return true;
    }

    public bool OnSendStateChanged(SendingReportState state)
    {
      Tracer.TraceDebug($"{nameof(SendFilesCallback)}.{nameof(OnSendStateChanged)}({state})");
      SendingState = state;
      SendStateChanged(state);
      return true;
    }
  }
}
