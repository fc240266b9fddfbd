/*
 * Runs an action repeatedly on a background task, pausing IterationInterval after each run, and
 * lets callers wait on handles that are signalled after a chosen number of runs. Start, Stop and
 * the loop's finally block share one interlocked counter. Start launches a loop only when it lifts
 * the count from zero, Stop collapses pending starts and cancels the token, and the ending loop
 * resets the count and relaunches itself if a start arrived meanwhile. After each run the nested
 * notifier's Fire signals and counts down the registered handles under its own lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Threading
{
  [Obsolete("Use TimerFactory class")]
  public sealed class PollingTimer : IIterationWaiter
  {
    //------------------------------------------------------------------------
    
    public PollingTimer(Action action, TimeSpan interval)
    {
      _action = action.EnsureArgumentIsNotNull();
      IterationInterval = interval;
    }
    
    //------------------------------------------------------------------------
    
    public void Start()
    {
      // The counter guards against double starts: only the call that raises it from zero to one
      // launches the loop; later calls just raise the count so a loop that is stopping restarts once
      // it ends.
      if (Interlocked.Increment(ref _executeNextRequestedCount) != 1)
      {
        return;
      }

      _tokenSource = new CancellationTokenSource();

      var ct = _tokenSource.Token;

      // LongRunning applies only until the first await in Execute; later iterations continue
      // wherever the Task.Delay continuation is scheduled.
      Task.Factory.StartNew(() => Execute(ct), ct, TaskCreationOptions.LongRunning, TaskScheduler.Default);
      TraceInformation("Polling timer started");
    }

    //------------------------------------------------------------------------
    
    public void Stop()
    {
      TraceInformation("Call polling timer stopping");
      // Starts asked for before this stop are spent: only a start after it restarts the loop.
      for (var count = _executeNextRequestedCount; count > 1; count = _executeNextRequestedCount)
      {
        if (Interlocked.CompareExchange(ref _executeNextRequestedCount, 1, count) == count)
        {
          break;
        }
      }
      // Cancelling wakes the pending Task.Delay, which throws out of the loop, so its finally
      // block still runs the restart check.
      _tokenSource?.Cancel();
      _tokenSource?.Dispose();
      _tokenSource = null;
    }

    //------------------------------------------------------------------------
    
    public WaitHandle GetNextEvent(Int32 iterationCount = 1) => _fireNotifier.Register(iterationCount);

    //------------------------------------------------------------------------

    TimeSpan IIterationWaiter.IterationInterval => IterationInterval;
    
    public TimeSpan IterationInterval { get; }    

    //------------------------------------------------------------------------

    private async Task Execute(CancellationToken token)
    {
      try
      {
        while (true)
        {
          if (token.IsCancellationRequested)
          {
            break;
          }

          try
          {
            // Exceptions from the action are traced and swallowed so that one failed run does not
            // end the loop.
            _action();
          }
          catch (Exception ex)
          {
            TraceInformation($"Polled action failed: {ex}");
          }

          // Fire runs after every attempt, failed or not, so waiters count iterations rather than
          // successes.
          _fireNotifier.Fire();
          await Task.Delay(IterationInterval, token);
        }
      }
      finally
      {
        // A count above one means Start was called after Stop, while this loop was stopping, so a
        // fresh loop is launched instead of losing that request.
        if (Interlocked.Exchange(ref _executeNextRequestedCount, 0) != 1)
        {
          TraceInformation("The timer has been restarted because while it was running or in the process of stopping, there was a request to start");
          Start();
        }
        else
        {
          TraceInformation("Polling timer stopped");
        }
      }
    }

    //------------------------------------------------------------------------

    private sealed class FireNotifier
    {
      /// <summary>
      /// Callers asking for the same remaining count share one handle; otherwise a new entry is
      /// added. Example: Register(1) adds an entry at 1. The next Fire lowers it to 0, and the Fire
      /// after that sets the event, so the handle is set on the second run after registration.
      /// </summary>
      internal WaitHandle Register(Int32 iterationCount)
      {
        lock (_locker)
        {
          var firingEvent = _events.FirstOrDefault(c => c.IterationsBeforeFire == iterationCount);
          if (firingEvent == null)
          {
            firingEvent = new FiringEvent(iterationCount);
            _events.Add(firingEvent);
          }

          return firingEvent.Event;
        }
      }

      internal void Fire()
      {
        lock (_locker)
        {
          // At most one entry can be at zero, because Register never stores two entries with equal
          // counts and all counts fall together.
          var firingEventToFire = _events.FirstOrDefault(c => c.IterationsBeforeFire == 0);
          if (firingEventToFire != null)
          {
            // The manual-reset event stays set once signalled and is dropped from the list, so a
            // later registration for the same count gets a fresh event.
            firingEventToFire.Event.Set();
            _events.Remove(firingEventToFire);
          }

          _events.ForEach(c => c.IterationsBeforeFire--);
        }
      }

      private readonly List<FiringEvent> _events = new List<FiringEvent>();
      private readonly Object _locker = new Object();

      private sealed class FiringEvent
      {
        public FiringEvent(Int32 iterationsBeforeFire) => IterationsBeforeFire = iterationsBeforeFire;

        public Int32 IterationsBeforeFire { get; set; }

        public ManualResetEvent Event { get; } = new ManualResetEvent(false);
      }
    }

    //------------------------------------------------------------------------

    private void TraceInformation(String message) => m_Tracer.TraceInformation($"{nameof(PollingTimer)} ({_guid}): {message}");

    /// <summary>
    /// Zero means idle and one means a loop is running. Higher values record starts requested while
    /// the loop runs or stops.
    /// </summary>
    private Int32 _executeNextRequestedCount;
    private CancellationTokenSource? _tokenSource;

    private readonly Action _action;
    private readonly FireNotifier _fireNotifier = new FireNotifier();
    private readonly Guid _guid = Guid.NewGuid();
    private readonly ComponentTracer m_Tracer = ComponentTracer.Get(CoreTraceComponents.Core); 

    //------------------------------------------------------------------------
  }
}
