/*
 * Shows balloon windows on the UI thread and keeps the calling thread waiting until the window
 * closes. ShowNotification first checks that a view type can be selected. ProcessNotification then
 * gets a window from BalloonWindowProvider, registers it with VisibleWindows, shows it topmost
 * without activation, and tracks VisibleWindowCount, raising VisibleWindowCountChangedEvent on
 * each change. A disposer delegate is replaced after each completed step, so the catch block
 * undoes exactly the steps taken. An AutoResetEvent, set by the window's Closed handler or by the
 * failure path, releases the waiting caller.
 */
using System;
using System.Threading;
using System.Windows;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.Balloons
{
    public sealed class NotificationWindowController : INotificationWindowController
    {
        private readonly IBalloonTypeSelector _balloonTypeSelector;
        private readonly BalloonWindowProvider _balloonWindowProvider;
        private readonly ViewNavigationEvents _viewNavigationEvents;
        private readonly IUiEventController _uiEventController;
        private readonly VisibleWindows _visibleWindows;
        /// <summary>
        /// Initialised with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler VisibleWindowCountChangedEvent = (_, _) => { };

        public NotificationWindowController(
            BalloonWindowProvider balloonWindowProvider,
            IBalloonTypeSelector balloonTypeSelector,
            ViewNavigationEvents viewNavigationEvents,
            IUiEventController uiEventController,
            VisibleWindows visibleWindows)
        {
            Guard.ArgumentIsNotNull(balloonWindowProvider);
            Guard.ArgumentIsNotNull(balloonTypeSelector);
            Guard.ArgumentIsNotNull(viewNavigationEvents);
            Guard.ArgumentIsNotNull(uiEventController);
            Guard.ArgumentIsNotNull(visibleWindows);
            _balloonTypeSelector = balloonTypeSelector;
            _balloonWindowProvider = balloonWindowProvider;
            _viewNavigationEvents = viewNavigationEvents;
            _uiEventController = uiEventController;
            _visibleWindows = visibleWindows;
        }

        private int _visibleWindowCount;

        /// <summary>
        /// The private setter raises the event only on a real change; setting 1 when the count is
        /// already 1 raises nothing.
        /// </summary>
        public int VisibleWindowCount
        {
            get { return _visibleWindowCount; }
            private set
            {
                if (_visibleWindowCount == value)
                {
                    return;
                }

                _visibleWindowCount = value;
                VisibleWindowCountChangedEvent(this, EventArgs.Empty);
            }
        }

        public bool ShowNotification(BalloonNotification notification, IUnknownInterface ipmContent)
        {
            // The selected option is used only as a check; the window itself comes from
            // BalloonWindowProvider.
            var selectedTypeOption = _balloonTypeSelector.TrySelectView(notification);
            if (!selectedTypeOption.HasValue)
            {
                BalloonTracer.TraceProcessingError(notification, "Don't know how to show notification");
                return false;
            }

            // True is returned only after ProcessNotification returns, which happens after the
            // balloon has closed.
            ProcessNotification(notification, ipmContent);
            return true;
        }

        private void ProcessNotification(BalloonNotification notification, IUnknownInterface ipmContent)
        {
            // The using block disposes the event only after WaitOne has returned.
            using (var autoResetEvent = new AutoResetEvent(false))
            {
                Executers.InUiSync(() =>
                {
                    BalloonTracer.TraceProcessingInformation(notification, "Starting to show balloon");
                    // Starts as a no-op, so a throw from GetBalloonWindow has nothing to undo.
                    var disposer = () => { };
                    try
                    {
                        var window = _balloonWindowProvider.GetBalloonWindow(notification, out var viewInfo);
                        // Undoes the count and the registration when the window closes, then
                        // releases the waiting thread.
                        EventHandler eventSetter = (_, _) =>
                        {
                            --VisibleWindowCount;
                            _visibleWindows.UnregisterWindow(viewInfo.ViewType);
                            autoResetEvent.Set();
                        };
                        window.Closed += eventSetter;
                        disposer = () => window.Closed -= eventSetter;

                        // ShowActivated false keeps the balloon from taking focus when shown;
                        // Topmost keeps it above other windows.
                        window.ShowActivated = false;
                        window.Topmost = true;
                        _visibleWindows.RegisterWindow(window, viewInfo.ViewType, VisibleWindowType.Multiple);
                        // Once the window is registered, a failure must also unregister and close
                        // it. The handler is removed first so closing does not decrement a count
                        // that was never incremented.
                        disposer = () =>
                        {
                            window.Closed -= eventSetter;
                            _visibleWindows.UnregisterWindow(viewInfo.ViewType);
                            window.Close();
                        };
                        window.Show();
                        ++VisibleWindowCount;
                        // From here the Closed handler undoes the count and the registration.
                        disposer = window.Close;
                        BalloonTracer.TraceDisplayedMessage(notification);
                        // Navigation and the statistics call run after the window is counted, so a
                        // throw here is undone by closing the window.
                        _viewNavigationEvents.NotifyNavigatedToView(window);
                        if (viewInfo.View is FrameworkElement frameworkElement)
                        {
                            _uiEventController.SendPageNavigationStatistic(frameworkElement);
                        }
                    }
                    catch
                    {
                        // Undoes what was done so far and releases the waiting thread so a failure cannot
                        // leave the caller blocked forever. The exception is rethrown to the
                        // caller of the synchronous UI call.
                        disposer();
                        autoResetEvent.Set();
                        throw;
                    }
                });

                // Blocks with no timeout, so the call lasts as long as the balloon stays open.
                autoResetEvent.WaitOne();
            }
        }
    }
}
