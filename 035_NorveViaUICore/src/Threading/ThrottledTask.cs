namespace NorveVia.UI.Core.Threading;

using NorveVia.UI.Framework.Guards;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Represents a <see cref="Task"/> which has its <see cref="IDisposable">throttler</see>, that disposes when wrapped <see cref="Task"/> finishes/fails/cancels.
/// </summary>
/// <remarks>Has a wide range of API wrapper functions, that makes a Task being started with throttling <see cref="ThrottledTask.ContinueWith">automatically started with same throttler</see>.</remarks>
public sealed class ThrottledTask
{
    /// <summary>
    /// Kept in a field so WaitAll and the Exception property can reach the wrapped task.
    /// </summary>
    private Task? _nestedTask;

    private readonly Func<IDisposable> _throttler;

    internal ThrottledTask(Task task, Func<IDisposable> throttler)
    {
        Guard.ArgumentIsNotNull(task);
        Guard.ArgumentIsNotNull(throttler);
        _nestedTask = task;
        _throttler = throttler;
    }

    /// <summary>
    /// See <see cref="Task.Exception"/>.
    /// </summary>
    public Exception? Exception => _nestedTask!.Exception;

    /// <summary>
    /// Extension method which adds a <see cref="Action"/> to be run after current <see cref="ThrottledTask"/> is completed.
    /// It uses same throttler for <see cref="Action"/> as for this <see cref="ThrottledTask"/>.
    /// </summary>
    public ThrottledTask ContinueWith(Action<ThrottledTask> continuation, TaskContinuationOptions options = TaskContinuationOptions.None)
    {
        Guard.ArgumentIsNotNull(continuation);
        // The continuation runs in the throttler's scope, the same one used for the original task.
        var continuedTask = _nestedTask!.ContinueWith(task =>
        {
            StartWithThrottle(continuation, this);
        }, options);
        return new ThrottledTask(continuedTask, _throttler);
    }

    /// <summary>
    /// See <see cref="Task.WaitAll(Task[])"/>
    /// </summary>
    public static void WaitAll(params ThrottledTask[] tasks)
    {
        Guard.ArgumentIsNotNull(tasks);
        // Waits on the wrapped tasks; exceptions come back as an AggregateException.
        Task.WaitAll(tasks.Select(t => t._nestedTask).ToArray()!);
    }

    private void StartWithThrottle<T>(Action<T> action, T arg)
    {
        // The throttler is disposed even when the action throws.
        using (_throttler())
        {
            action(arg);
        }
    }
}

/// <summary>
/// Proxy class to create <see cref="ThrottledTask"/> instances.
/// </summary>
public sealed class ThrottledTaskFactory
{
    private readonly Func<IDisposable> _throttler;

    /// <summary>
    /// Instantiates the new <see cref="ThrottledTaskFactory"/>
    /// </summary>
    public ThrottledTaskFactory(Func<IDisposable> throttler)
    {
        Guard.ArgumentIsNotNull(throttler);
        _throttler = throttler;
    }

    /// <summary>
    /// Analogue of <see cref="Task.Run(Action, CancellationToken)"/>.
    /// Will create a new <see cref="ThrottledTask"/> which should be awaited to allow throttler be disposed.
    /// </summary>
    public ThrottledTask StartNew(Action action, TaskCreationOptions options = TaskCreationOptions.None, CancellationToken cancellationToken = default)
    {
        Guard.ArgumentIsNotNull(action);
        // TaskScheduler.Current is given explicitly, so the task runs on the caller's current
        // scheduler.
        var newTask = Task.Factory.StartNew(() => StartWithThrottle(action), cancellationToken, options, TaskScheduler.Current);
        return new ThrottledTask(newTask, _throttler);
    }

    /// <summary>
    /// Same as <see cref="Task.RunSynchronously()"/> on the thread with any throttler.
    /// </summary>
    public void StartSynchronously(Action action)
    {
        Guard.ArgumentIsNotNull(action);
        // Runs on the calling thread within a throttler scope.
        var newTask = new Task(() => StartWithThrottle(action));
        newTask.RunSynchronously();
        newTask.GetAwaiter().GetResult();
    }

    private void StartWithThrottle(Action action)
    {
        using (_throttler())
        {
            action();
        }
    }
}
