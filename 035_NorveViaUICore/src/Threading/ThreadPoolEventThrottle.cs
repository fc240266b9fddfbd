/*
 * Debounces calls to an action. Each RequestExecution stores the newest argument and pushes a
 * one-shot thread-pool timer out by the delay, so a burst of requests yields one call with the
 * last argument once the requests pause. Example: with a 100 ms delay, requests at 0, 50 and 80 ms
 * produce a single call near 180 ms that carries the third argument.
 */
using System;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Extensions.TimeSpans;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Threading
{
  using System.Threading;

  [Obsolete("Use DeferredActionFactory class")]
  public sealed class ThreadPoolEventThrottle<TArg>
  {
    #region Constructors

    public ThreadPoolEventThrottle( Action<TArg> action, TimeSpan delayInterval ) 
    {
      action       .ArgumentIsNotNull ();
      Guard        .Argument          ( delayInterval.IsValid() );

      _action         = action;
      _tracer         = ComponentTracer.Get("ThreadPoolEventThrottle", $"{typeof(TArg)}");
      _delayInterval  = delayInterval;
      // Created without a due time, so nothing fires until RequestExecution schedules it.
      _updateTimer    = new Timer( DoAction );
    }

    #endregion Constructors

    public void RequestExecution(TArg arg) {
      lock(_sync) {
        _arg = arg;
        if ( _updateTimer.Change(_delayInterval, TimeSpan.FromMilliseconds(-1)) ) {
          _tracer.TraceInformation("Timer has been restarted");          
        }
        else {
          _tracer.TraceInformation("Immediate execution");
          DoAction(null);
        }
      }
    }

    #region Private data

    private int _executeNextRequestedCount;
    private TArg? _arg;

    private readonly object _sync = new object();
    private readonly Timer _updateTimer;
    private readonly Action<TArg> _action;
    private readonly TimeSpan _delayInterval;
    private readonly ComponentTracer _tracer;

    #endregion

    private void DoAction(object? _) {
      // Overlapping callbacks only raise the counter. The finally block below sees the extra count
      // and runs the action once more with the newest argument.
      if (Interlocked.Increment(ref _executeNextRequestedCount) != 1)
        return;

      _tracer.TraceInformation("Executing timer");

      TArg action;
      lock(_sync) {
        action = _arg;
      }

      try {
        _action(action);
      }
      catch(Exception e) {
        e.TraceExceptionSuppressed();
      }
      finally {
        if (Interlocked.Exchange(ref _executeNextRequestedCount, 0) != 1) {
          DoAction(null);
        }
      }
    }

  }
}
