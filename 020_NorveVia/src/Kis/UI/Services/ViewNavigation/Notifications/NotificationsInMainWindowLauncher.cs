/*
 * Lets callers request main-window notifications before the window's handler exists. Each request
 * is chained onto a TaskCompletionSource that AttachHandler completes with the handler, and it
 * then runs its action against that handler through Executers.InUiAsync.
 */
namespace NorveVia.Kis.UI.Services.ViewNavigation.Notifications;

using System;
using System.Threading.Tasks;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Threading.Executing;

/// <summary>
/// Service that shows notifications in the main window
/// </summary>
public sealed class NotificationsInMainWindowLauncher : INotificationsInMainWindowLauncher
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get("MainWindow");

    /// <summary>
    /// Completed by AttachHandler. SetResult on an already completed source throws
    /// InvalidOperationException, so only the first attached handler is accepted.
    /// </summary>
    private TaskCompletionSource<INotificationsHandler> _waitForHandlerTask = new();

    /// <inheritdoc />
    public void AttachHandler(INotificationsHandler handler)
    {
        Guard.ArgumentIsNotNull(handler);
        Trace.TraceInformation($"Attached handler: {handler}");

        _waitForHandlerTask.SetResult(handler);
    }

    /// <inheritdoc />
    public Task ShowTfuWizard()
    {
        return Navigate(n => n.ShowTfuWizard(), "TfuWizard");
    }

    private Task Navigate(Action<INotificationsHandler> navigateAction, string notificationName)
    {
        Trace.TraceInformation($"Schedule show notification: {notificationName}");

        // If a handler is already attached, the continuation is scheduled at once. Otherwise it
        // waits, so requests such as ShowTfuWizard made before attachment are not lost.
        return _waitForHandlerTask.Task.ContinueWith(t =>
        {
            Trace.TraceInformation($"Show notification: {notificationName}");

            Executers.InUiAsync(() => navigateAction(t.Result));
        });
    }
}
