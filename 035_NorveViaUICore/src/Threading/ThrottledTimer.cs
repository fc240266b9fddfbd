/*
 * Feeds an action from a repeating System.Timers.Timer. Every Elapsed tick while the timer is
 * enabled, and every explicit request, is routed with caller details to an ExecutionThrottle, the
 * only holder of the action. The timer is built stopped; Start, Stop and IsEnabled toggle it.
 * ExecuteAndStart requests a run before starting, so the first run does not wait a full interval.
 */
using System.Runtime.CompilerServices;
using System;
using System.Timers;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Threading
{
  using System.IO;

  [Obsolete("Use TimerFactory class")]
  public sealed class ThrottledTimer
  {
    /// <summary>
    /// The attribute is metadata only; the real starting interval comes from the constructor.
    /// </summary>
    [System.ComponentModel.DefaultValue(100)]
    public double Interval {
      get => _timer.Interval;
      set {
        _tracer.TraceMethodCall( nameof(Interval) );
        _timer.Interval = value;
      }
    }

    public bool IsEnabled {
      get => _timer.Enabled;
      set {
        bool oldEnabled = _timer.Enabled;
        if ( oldEnabled == value )
          return;

        _tracer.TraceMethodCall( $"old={oldEnabled} new {value}" );
        _timer.Enabled = value;
      }
    }
    public ThrottledTimer(Action action, TimeSpan interval, [CallerLineNumber] Int32 line = 0, [CallerFilePath] String? file = null) {
      action                  .ArgumentIsNotNull(nameof(action));
      _tracer = ComponentTracer.Get( CoreTraceComponents.Core, this );//get specific instance
      if( ComponentTracer.CanTraceDebug )
        _tracer.TraceMethodDebug($"interval={interval} ({interval.TotalMilliseconds} ms.) {Path.GetFileName(file)}({line})");
      _executor = new ExecutionThrottle(action,_tracer);
      // Timer throws ArgumentException for an interval of zero or less, and Elapsed is raised on
      // thread-pool threads.
      _timer = new Timer(interval.TotalMilliseconds);
      _timer.Elapsed += OnElapsed;
    }

    public void Start() {
      _tracer.TraceMethodCall( nameof(Start) );
      _timer.AutoReset = true;
      _timer.Start();
    }

    public void Stop() {
      _tracer.TraceMethodCall( nameof(Stop) );
      _timer.Stop();
    }

    public void ExecuteAndStart( [CallerMemberName] String? caller = null, [CallerLineNumber] Int32 line = 0, [CallerFilePath] String? file = null ) {
      _tracer.TraceMethodCall( nameof(ExecuteAndStart) );
      RequestExecution(caller, line, file);
      Start();
    }

    public void RequestExecution( [CallerMemberName] String? caller = null, [CallerLineNumber] Int32 line = 0, [CallerFilePath] String? file = null )
      => _executor.RequestExecution( caller, line, file );

    private void OnElapsed(Object sender, ElapsedEventArgs args) {
      // Elapsed can still arrive after Stop, so ticks seen while the timer is disabled are
      // dropped.
      if( _timer.Enabled )
        RequestExecution("OnElapsed");
    }

    private readonly ExecutionThrottle _executor;
    private readonly Timer _timer;
    private readonly ComponentTracer _tracer;
  }
}
