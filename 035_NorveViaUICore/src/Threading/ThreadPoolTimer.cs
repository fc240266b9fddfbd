/*
 * Wraps a System.Threading.Timer that ticks first after Delay and then every Interval. Start and
 * Stop swap the timer field atomically, so concurrent calls keep at most one timer in it, and
 * SetInterval reschedules a running timer in place.
 */
using System.Runtime.CompilerServices;
using System;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Threading
{
  using System.Threading;

  [Obsolete("Use TimerFactory class")]
  public class ThreadPoolTimer
  {
    /// <summary>
    /// Creates thread pool timer.
    /// </summary>
    /// <param name="tickAction">Action to be executed on timer</param>
    /// <param name="interval">Interval when ticks need to be issued. This value will be overwritten by SetInterval() method </param>
    /// <param name="delay">Value to delay when first tick will be issued after Start() call</param>
    public ThreadPoolTimer( Action tickAction, TimeSpan? interval = null, TimeSpan? delay = null ) {
      _tickAction = tickAction;
      // Minus one millisecond disables the period, so without an interval the timer ticks once
      // after Delay. A zero Delay fires that tick as soon as Start runs.
      Interval = interval ?? TimeSpan.FromMilliseconds(-1);
      Delay = delay ?? TimeSpan.Zero;
    }

    //------------------------------------------------------------------------

    public void Start() {

      var timer = _timer;
      if (timer != null) {
        Tracer.TraceInformation("ThreadPoolTimer is already started");
      }
      else {

        timer = new Timer((_) => _tickAction(), null, Delay, Interval);

        // Only the call that swaps null for its timer keeps it; a call that loses the race
        // disposes the timer it built.
        if (Interlocked.CompareExchange(ref _timer, timer, null) != null) {
          timer.Dispose();
          Tracer.TraceInformation("ThreadPoolTimer is already running because of the race");
        }
        else
          Tracer.TraceInformation("ThreadPoolTimer is started");
      }
    }

    //------------------------------------------------------------------------

    public void Stop() {
      // Taking the field and nulling it in one step lets only one concurrent Stop dispose the
      // timer. A callback already in progress can still finish after this returns.
      var timer = Interlocked.Exchange(ref _timer, null);
      if (timer == null) {
        Tracer.TraceInformation("ThreadPoolTimer is already stopped");
      }
      else {
        timer.Dispose();
        Tracer.TraceInformation("ThreadPoolTimer is stopped");
      }
    }

    //------------------------------------------------------------------------

    public void SetInterval(TimeSpan updateInterval) {
      Tracer.TraceInformation($"ThreadPoolTimer is updating interval from {Interval} to {updateInterval}");
      Interval = updateInterval;
      // The interval is stored even when the timer is stopped, so the next Start uses it. On a
      // running timer, Change restarts the countdown from Delay, not from the last tick. The catch
      // covers a Stop that disposed the timer after it was read here.
      Timer? timer = _timer;

      if (timer != null) {
        try {
          timer.Change(Delay, Interval);
        }
        catch (ObjectDisposedException objectDisposedEx) {
          objectDisposedEx.TraceExceptionSuppressed("Timer is disposed");
        }
      }
    }

    //------------------------------------------------------------------------

    public TimeSpan Interval { get; private set; }

    //------------------------------------------------------------------------

    public TimeSpan Delay { get; }

    //------------------------------------------------------------------------

    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Core);
    private Timer? _timer;
    private readonly Action _tickAction;
  }
}
