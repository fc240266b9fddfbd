/*
 * Trims the process working set while the UI is idle and switches working-set regulation on and
 * off with idle state. Run applies the current idle state once, then subscribes to idle start,
 * idle stop and the timer tick. Idle start schedules a UI-thread check that starts a ten-second
 * timer if still idle. A tick does a full collection and trim, then enables regulation. Idle stop
 * disables regulation.
 */
using NorveVia.Platform.NativeInterop.Eka.MemoryMonitor;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.Ksde.UI.Log;
using System;
using System.Windows.Threading;

namespace NorveVia.Ksde.UI.Services;

public sealed class MemoryMonitorController
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.MemoryMonitor);

    private readonly IdleStateProvider _idleStateProvider;
    private readonly IMemoryMonitor _memoryMonitor;
    /// <summary>
    /// Created stopped; only OnIdleStarted starts it, so no tick fires before an idle period
    /// begins.
    /// </summary>
    private readonly ITimer _trimWorkingSetTimer = TimerFactory.CreateOnTp(null, TimeSpan.FromSeconds(10));

    public MemoryMonitorController(IMemoryMonitor memoryMonitor, IdleStateProvider idleStateProvider)
    {
        Guard.ArgumentIsNotNull(memoryMonitor, null, nameof(memoryMonitor));
        Guard.ArgumentIsNotNull(idleStateProvider, null, nameof(idleStateProvider));
        _memoryMonitor = memoryMonitor;
        _idleStateProvider = idleStateProvider;
    }

    public void Run()
    {
        // Handles the state already in effect, since the subscribed events only report later
        // changes.
        if (_idleStateProvider.IsIdle)
        {
            OnIdleStarted();
        }
        else
        {
            OnIdleStopped();
        }
        _idleStateProvider.IdleStarted += delegate
        {
            OnIdleStarted();
        };
        _idleStateProvider.IdleStopped += delegate
        {
            OnIdleStopped();
        };
        _trimWorkingSetTimer.Tick += delegate
        {
            OnTrimWorkingSetTimer();
        };
    }

    private void OnIdleStarted()
    {
        // SystemIdle priority runs this only after the dispatcher has no other pending work, and
        // idle is re-read because it may have ended meanwhile.
        Executers.InUiAsync(delegate
        {
            if (_idleStateProvider.IsIdle)
            {
                _trimWorkingSetTimer.Start(true);
            }
        }, DispatcherPriority.SystemIdle);
    }

    private void OnIdleStopped()
    {
        _memoryMonitor.RegulateWorkingSet(false);
    }

    private void OnTrimWorkingSetTimer()
    {
        // Stopping first limits each started timer to one trim.
        _trimWorkingSetTimer.Stop();
        if (!_idleStateProvider.IsIdle)
        {
            return;
        }
        Trace.TraceInformation("TrimWorkingSet while idle");
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // The second pass reclaims objects released only after their finalizers ran in the first
        // pass.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        _memoryMonitor.TrimWorkingSet();
        _memoryMonitor.RegulateWorkingSet(true);
    }
}
