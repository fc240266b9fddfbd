/*
 * Holds the outcome of an alert request in a TaskCompletionSource and raises events when the user
 * decides and when a result is offered or accepted.
 */
using System;
using System.Threading.Tasks;

namespace NorveVia.UI.Platform.Services.Alerts
{
  public class AlertContext : IAlertContext
  {
    public event System.EventHandler UserDecidedEvent = (a, b) => { };
    public event System.EventHandler RequestResultSetEvent = (a, b) => { };
    public event System.EventHandler RequestResultTrySetEvent = (a, b) => { };

    public RequestResult RequestResult
    {
      get
      {
        // Task.Result blocks the caller until a result has been set; check IsRequestResultSet
        // first to avoid waiting.
        return _taskCompletionSource.Task.Result;
      }
    }

    public bool IsRequestResultSet
    {
      get
      {
        return _taskCompletionSource.Task.IsCompleted;
      }
    }

    public void RaiseUserDecidedEvent()
    {
      UserDecidedEvent(this, System.EventArgs.Empty);
    }

    public bool TrySetRequestResult(RequestResult requestResult)
    {
      // Raised on every attempt, including attempts after a result already exists;
      // RequestResultSetEvent follows only on the first successful set.
      RequestResultTrySetEvent(this, System.EventArgs.Empty);

      if (!_taskCompletionSource.TrySetResult(requestResult))
      {
        return false;
      }

      OnRequestResultSet();
      return true;
    }

    protected virtual void OnRequestResultSet()
    {
      RequestResultSetEvent(this, System.EventArgs.Empty);
    }

    private readonly TaskCompletionSource<RequestResult> _taskCompletionSource = new TaskCompletionSource<RequestResult>();
  }
}
