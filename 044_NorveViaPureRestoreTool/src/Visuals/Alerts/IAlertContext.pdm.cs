/*
 * Holds an alert's request result. It raises events when the user decides, when a result is set,
 * and when setting one is tried. TrySetRequestResult reports whether setting the result succeeded.
 */
using System;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Pure.RestoreTool.Visuals.Alerts
{
  public interface IAlertContext
  {
    event EventHandler UserDecidedEvent;
    event EventHandler RequestResultSetEvent;
    event EventHandler RequestResultTrySetEvent;

    void RaiseUserDecidedEvent();
    bool TrySetRequestResult(RequestResult requestResult);

    RequestResult RequestResult { get; }
    bool IsRequestResultSet { get; }
  }
}
