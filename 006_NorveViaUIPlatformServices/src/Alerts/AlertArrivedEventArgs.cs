/*
 * Carries the view and window of an alert that has arrived; the constructor rejects a null for
 * either one.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Alerts
{
  public sealed class AlertArrivedEventArgs : System.EventArgs
  {
    public AlertArrivedEventArgs(UserControl alertView, Window alertWindow)
    {
      Guard.ArgumentIsNotNull(alertView);
      Guard.ArgumentIsNotNull(alertWindow);

      View = alertView;
      Window = alertWindow;
    }

    /// <summary>
    /// Alert view.
    /// </summary>
    public UserControl View { get; private set; }
    public Window Window { get; private set; }

    /// <summary>
    /// Not implemented now.
    /// </summary>
    public EventWaitHandle DecisionEvent
    {
      get
      {
        var decisionEvent = _fakeDecisionEvent;
        // The event is created signaled, so a wait on it returns at once; because the field is
        // static, every instance shares the same event after the first read.
        decisionEvent ??= new ManualResetEvent(true);
        _fakeDecisionEvent = decisionEvent;

        return decisionEvent;
      }
    }

    private static ManualResetEvent _fakeDecisionEvent;
  }
}
