/*
 * Shows balloon notification windows one at a time and keeps a bounded history of them for
 * autotests. ShowNotification asks the type selector whether the notification has a view; if it
 * does, ProcessNotification builds and shows the window on the UI thread while the calling thread
 * waits on an AutoResetEvent until that window closes or showing it fails. ShowBalloon registers
 * the window, attaches statistics and navigation, then raises BalloonArrived, which also appends
 * the window to the collected list until ClearCollectedBalloons switches collection off.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Balloons.Container;
using NorveVia.UI.Platform.Services.Controls;

namespace NorveVia.UI.Platform.Balloons;

public sealed class NotificationWindowController : BaseNotificationController
{
    private readonly IBalloonTypeSelector _balloonTypeSelector;
    private readonly IBalloonWindowProvider _balloonWindowProvider;
    private readonly VisibleWindows _visibleWindows;
    private readonly NotificationViewStatistics _viewStatistics;
    private readonly ViewNavigationEvents _viewNavigationEvents;
                 
    /// <summary>
    /// Starts true and is set false only by ClearCollectedBalloons, after which RaiseBalloonArrived
    /// stops recording windows for this controller.
    /// </summary>
    private bool _shouldCollectBalloons = true;
    /// <summary>
    /// Holds at most MaxSizeCollectedBalloons windows, oldest first; its capacity is preallocated
    /// to that limit.
    /// </summary>
    private readonly List<Window> _collectedBalloons = new (MaxSizeCollectedBalloons);
    private const int MaxSizeCollectedBalloons = 128;

    public NotificationWindowController(
        IBalloonWindowProvider balloonWindowProvider,
        IBalloonTypeSelector balloonTypeSelector,
        VisibleWindows visibleWindows,
        NotificationViewStatistics viewStatistics,
        ViewNavigationEvents viewNavigationEvents)
    {
        balloonWindowProvider.ArgumentIsNotNull(nameof(balloonWindowProvider));
        balloonTypeSelector.ArgumentIsNotNull(nameof(balloonTypeSelector));
        visibleWindows.ArgumentIsNotNull(nameof(visibleWindows));
        viewStatistics.ArgumentIsNotNull(nameof(viewStatistics));
        viewNavigationEvents.ArgumentIsNotNull(nameof(viewNavigationEvents));

        _balloonTypeSelector = balloonTypeSelector;
        _balloonWindowProvider = balloonWindowProvider;
        _visibleWindows = visibleWindows;
        _viewStatistics = viewStatistics;
        _viewNavigationEvents = viewNavigationEvents;
    }

    /// <summary>
    /// Returns true only when the selector yields a view; in that case Do runs ProcessNotification,
    /// so the call returns only after the balloon has closed or failed to show.
    /// </summary>
    public override bool ShowNotification(BalloonNotification notification) => 
        _balloonTypeSelector
        .TrySelectView(notification)
        .Do(_ => ProcessNotification(notification))
        .HasValue;

    private void ProcessNotification(BalloonNotification notification)
    {
        // Signalled once per balloon, either by the window's Closed handler or by the catch below;
        // the using disposes it after WaitOne returns.
        using var readyForNextBalloonEvent = new AutoResetEvent(false);
        Executers.InUiAsync(
            () =>
            {
                BalloonTracer.TraceProcessingInformation(notification, "Starting to show balloon");
                try
                {
                    ShowBalloon(notification, readyForNextBalloonEvent);
                }
                catch
                {
                    // Without this Set the waiting thread would block forever, because a failed
                    // show never reaches OnClosed.
                    readyForNextBalloonEvent.Set();
                    throw;
                }
            });
        readyForNextBalloonEvent.WaitOne();
    }

    private void ShowBalloon(
        BalloonNotification notification,
        AutoResetEvent readyForNextBalloonEvent)
    {
        var window = _balloonWindowProvider.GetBalloonWindow(notification, out var viewInfo);

        void OnClosed(object o, EventArgs e)
        {
            _visibleWindows.UnregisterWindow(viewInfo.ViewType);
            readyForNextBalloonEvent.Set();
        }

        try
        {
            // Subscribed before Show so the wait ends however the window closes; OnClosed also
            // drops the ViewType registration.
            window.Closed += OnClosed;

            // The balloon appears without taking focus from the active window and stays above
            // non-topmost windows.
            window.ShowActivated = false;
            window.Topmost = true;

            _visibleWindows.RegisterWindow(window, viewInfo.ViewType, VisibleWindowType.Balloon);
            window.Show();
            _viewStatistics.AttachView(window);
            _viewNavigationEvents.NotifyNavigatedToView(viewInfo.View);

            RaiseBalloonArrived(window);
            BalloonTracer.TraceDisplayedMessage(notification);
        }
        catch
        {
            // Rolls back registration and statistics; OnClosed is detached first so the Close
            // below neither signals the event nor unregisters again, leaving the signal to
            // ProcessNotification's catch.
            _visibleWindows.UnregisterWindow(viewInfo.ViewType);
            if (window != null)
            {
                window.Closed -= OnClosed;
                _viewStatistics.DetachView(window);
                window.Close();
            }
            throw;
        }
    }

    public override void SubscribeToBalloonArrivedEvent(Action<object> handler) => BalloonArrived += handler;
    public override void UnSubscribeFromBalloonArrivedEvent(Action<object> handler) => BalloonArrived -= handler;

    public override IEnumerable<Window> GetBalloons()
    {
        BalloonTracer.TraceInformation("[Autotest] Getting balloons collected before autotest facade initialization");
        // Returns a copy, so callers cannot change the internal history and later additions do not
        // appear in the returned list.
        return new List<Window>(_collectedBalloons);
    }

    public override void ClearCollectedBalloons()
    {
        BalloonTracer.TraceInformation("[Autotest] Clearing balloons collected before autotest facade initialization");
        _shouldCollectBalloons = false;
        _collectedBalloons.Clear();
    }

    private event Action<Window> BalloonArrived;

    /// <param name="window">balloon to store for autotests</param>
    private void RaiseBalloonArrived(Window window)
    {
        if (_shouldCollectBalloons)
        {
            BalloonTracer.TraceInformation("[Autotest] Adding balloon to history");

            var currentCapacity = _collectedBalloons.Count;
            // The list only grows one window at a time and never passes the limit, so this removes
            // exactly one: with 128 stored, 128 - 128 + 1 = 1 is dropped from the front and the
            // new window makes 128 again.
            if (currentCapacity >= MaxSizeCollectedBalloons)
            {
                var removeBalloonsCount = currentCapacity - MaxSizeCollectedBalloons + 1;
                BalloonTracer.TraceInformation($"[Autotest] Exceeding limits of balloon cache - removing {removeBalloonsCount} balloon(s) to adjust maxSize {MaxSizeCollectedBalloons}. Probably some error in autotest.");
                _collectedBalloons.RemoveRange(0, removeBalloonsCount);
            }

            _collectedBalloons.Add(window);
        }

        BalloonArrived?.Invoke(window);
    }

}
