namespace NorveVia.UI.Core.Threading;

using NorveVia.UI.Framework.Guards;
using System;
using System.Windows.Threading;

/// <summary>
/// Represents helper method to execute a task deferrable for given delay.
/// </summary>
public static class DeferredActionHelper
{
    /// <summary>
    /// Executes <paramref name="action"/> in dispatcher thread after given <paramref name="delay"/> (with <see cref="DispatcherPriority.Background"/> priority).
    /// </summary>
    /// <param name="action">A <see cref="Action"/> to execute deferrable.</param>
    /// <param name="delay">A <see cref="TimeSpan"/> to specify a delay for executing action.</param>
    public static void StartWithDelay(this Action action, TimeSpan delay)
    {
        // The cast drops fractions: 1.9 ms becomes 1.
        StartWithDelay(action, (int) delay.TotalMilliseconds);
    }
    
    /// <summary>
    /// Executes <paramref name="action"/> in dispatcher thread after given <paramref name="delayInMilliseconds"/>.
    /// </summary>
    /// <param name="action">A <see cref="Action"/> to execute deferrable.</param>
    /// <param name="delayInMilliseconds">An integer number to specify a delay for executing action.</param>
    /// <param name="dispatcherPriority">A <see cref="DispatcherPriority"/> to specify a dispatcher priority.</param>
    public static void StartWithDelay(this Action action, int delayInMilliseconds,
        DispatcherPriority dispatcherPriority = DispatcherPriority.Background)
    {
        Guard.ArgumentIsNotNull(action);
        // The timer is created on the calling thread's dispatcher, so the action runs on that
        // thread.
        var dispatcher = new DispatcherTimer(dispatcherPriority)
        {
            Interval = TimeSpan.FromMilliseconds(delayInMilliseconds)
        };

        EventHandler? tickHandler = null;
        // The handler detaches and stops the timer before running the action, so it fires once
        // even if the action is slow or throws.
        tickHandler = (s, e) =>
        {
            dispatcher.Tick -= tickHandler;
            dispatcher.Stop();
            action();
        };

        dispatcher.Tick += tickHandler;
        dispatcher.Start();
    }
}
