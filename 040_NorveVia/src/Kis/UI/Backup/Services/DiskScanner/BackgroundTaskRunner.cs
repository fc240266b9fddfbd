/*
 * Drives the loop behind each BackgroundTask on the thread that Start creates. RunBackgroundTask
 * turns the weak reference into a runner that matches the task's concrete type. Run then calls the
 * task's DoWork over and over, stores each result in IsActive, and calls OnIdle whenever no work
 * was done. Idle waits block on the shared BackupDataSet events for at most five seconds, so the
 * stop conditions are checked again regularly. The loop stops once the task has been collected or
 * reports IsLimitExceeded; an exception thrown in a pass goes to ExceptionPolicy and the loop
 * carries on.
 */
using System;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
public abstract class BackgroundTaskRunner
{
    protected static readonly TimeSpan IdleTimeout = TimeSpan.FromSeconds(5);
    protected static readonly ComponentTracer Tracer = ComponentTracer.Get("BackupScanner");

    /// <summary>
    /// Weak, so this thread never keeps the task alive; once the task is collected, ShouldStop ends
    /// the loop.
    /// </summary>
    protected readonly WeakReference<BackgroundTask> _weakTask;
    protected readonly BackupDataSet _dataSet;

    private sealed class BackgroundScanner : BackgroundTaskRunner
    {
        public BackgroundScanner(Scanner task) : base(task)
        {
        }

        protected override void OnIdle()
        {
            _dataSet.WaitForFolderToScan(IdleTimeout);
        }
    }
    
    private sealed class BackgroundStatistics : BackgroundTaskRunner
    {
        private const int IdleSleepPeriodMs = 200;
        
        public BackgroundStatistics(FolderStatisticTask task) : base(task)
        {
        }

        protected override void OnIdle()
        {
            // The pause lets changes pile up; a signal raised during it stays set on the
            // auto-reset event, so the wait that follows returns at once.
            System.Threading.Thread.Sleep(IdleSleepPeriodMs);
            _dataSet.WaitForFoldersDataChanged(IdleTimeout);
        }
    }

    protected BackgroundTaskRunner(BackgroundTask task)
    {
        _weakTask = new WeakReference<BackgroundTask>(task);
        _dataSet = task.DataSet;
    }

    public static void RunBackgroundTask(object task)
    {
        Guard.ArgumentIsNotNull(task);
        Guard.ArgumentIsInstanceOfType<WeakReference>(task);

        var runner = CreateRunner((WeakReference)task);
        runner.Do(r => r.Run());
    }

    private static NorveVia.UI.Framework.Eka.Optional.Option<BackgroundTaskRunner> CreateRunner(WeakReference taskRef)
    {
        // If the task was collected before the thread got here, this yields None and the thread
        // exits without running the loop.
        var task = taskRef.Target;
        return task switch
        {
            null => NorveVia.UI.Framework.Eka.Optional.Option<BackgroundTaskRunner>.None,
            Scanner scanner => NorveVia.UI.Framework.Eka.Optional.Option.FromReference<BackgroundTaskRunner>(new BackgroundScanner(scanner)),
            FolderStatisticTask statisticTask => NorveVia.UI.Framework.Eka.Optional.Option.FromReference<BackgroundTaskRunner>(new BackgroundStatistics(statisticTask)),
            _ => throw new UnexpectedValueException(task)
        };
    }

    private void Run()
    {
        Tracer.TraceInformation("Background task started");

        while (!ShouldStop())
        {
            try
            {
                if (!DoWork())
                {
                    OnIdle();
                }
            }
            catch (Exception e)
            {
                ExceptionPolicy.ProcessExceptionInService(e);
            }
        }

        Tracer.TraceInformation("Background task finished");
    }

    private bool DoWork()
    {
        // A dead target reports no work, so OnIdle runs once more before ShouldStop notices and
        // exits.
        if (!_weakTask.TryGetTarget(out var task))
        {
            return false;
        }

        task.IsActive = task.DoWork();
        return task.IsActive;
    }

    private bool ShouldStop()
    {
        if (!_weakTask.TryGetTarget(out var task))
        {
            Tracer.TraceInformation($"Stop {this} because target is dead");
            return true;
        }
        else if (task.IsLimitExceeded)
        {
            Tracer.TraceWarning($"Stop {this} because limit exceeded");
            return true;
        }

        return false;
    }
        
    protected abstract void OnIdle();
}
}
