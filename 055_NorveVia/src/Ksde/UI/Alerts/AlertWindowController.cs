/*
 * Shows alert windows on the UI thread and keeps a count of the ones still open. ShowAlert queues
 * work that gets the view and window from AlertWindowProvider, registers the window with
 * VisibleWindows and shows it. It then raises the navigation and statistics notices and, when
 * autotest handlers are subscribed, passes the view and window to them. Between these steps the
 * alert's context is checked for an already set result, and an alert that has one is dropped.
 */
namespace NorveVia.Ksde.UI.Alerts
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using NorveVia.Ksde.UI.Log;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Autotests;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Core.Services.Statistics;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services;

    public sealed class AlertWindowController
    {
        public delegate void AlertArrivedHandler(object sender, AlertArrivedEventArgs e);

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Alert);

        private readonly AlertWindowProvider _alertWindowProvider;
        private readonly ViewNavigationEvents _viewNavigationEvents;
        private readonly IUiEventController _uiEventController;
        private readonly VisibleWindows _visibleWindows;
        /// <summary>
        /// Number of alert windows shown here and not yet closed; it changes only through
        /// VisibleWindowCount.
        /// </summary>
        private int _visibleWindowCount;

        /// <summary>
        /// Starts with an empty delegate, so the setter can raise it without a null check.
        /// </summary>
        public event EventHandler VisibleWindowCountChangedEvent = delegate { };

        /// <summary>
        /// Autotest handlers; having any subscribed is what makes AutotestModeEnabled true.
        /// </summary>
        private event AlertArrivedHandler AlertArrived;

        public AlertWindowController(
            AlertWindowProvider alertWindowProvider,
            ViewNavigationEvents viewNavigationEvents,
            IUiEventController uiEventController,
            VisibleWindows visibleWindows)
        {
            Guard.ArgumentIsNotNull(alertWindowProvider);
            Guard.ArgumentIsNotNull(viewNavigationEvents);
            Guard.ArgumentIsNotNull(uiEventController);
            Guard.ArgumentIsNotNull(visibleWindows);

            _alertWindowProvider = alertWindowProvider;
            _viewNavigationEvents = viewNavigationEvents;
            _uiEventController = uiEventController;
            _visibleWindows = visibleWindows;
        }

        public int VisibleWindowCount
        {
            get => _visibleWindowCount;
            private set
            {
                // Equal values are skipped, so subscribers hear only real changes, such as 1 to 2,
                // and never 2 to 2.
                if (_visibleWindowCount == value)
                    return;

                _visibleWindowCount = value;

                VisibleWindowCountChangedEvent(this, EventArgs.Empty);
            }
        }

        public bool AutotestModeEnabled => AlertArrived != null;

        public RequestResult ShowAlert(AlertContext context)
        {
            Executers.InUiAsync(() =>
            {
                if (!ShowAlertWindow(context, out UserControl alertView, out Window alertWindow))
                    return;

                VisibleWindowCount++;
                // Each shown window adds one and removes one when it closes: two open alerts give
                // 2, and closing one of them gives 1.
                alertWindow.Closed += (s, e) => VisibleWindowCount--;

                if (AutotestModeEnabled) NotifyAutoTests(alertView, alertWindow);

                Tracer.TraceDebug($"AutotestModeEnabled:{AutotestModeEnabled}");

                _viewNavigationEvents.NotifyNavigatedToView(alertView, ElementNavigationType.MainNavigation);
                _uiEventController.SendPageNavigationStatistic(alertView);
            });

            // This is read right after the work is handed to Executers.InUiAsync, without waiting
            // on it, so it is whatever the context holds at that moment.
            var result = context.RequestResult;

            return result;
        }

        private bool ShowAlertWindow(AlertContext alertContext, out UserControl alertView, out Window alertWindow)
        {
            try
            {
                // Both out values get null first, so every early return below leaves them
                // assigned.
                alertView = null;
                alertWindow = null;

                // True when the context already holds a result, which marks the alert as obsolete.
                // It is checked before the window is built, after it is built and after it is
                // registered, so a result set between these steps still stops the alert.
                bool CheckPopupCancelled(int escapeCompileError)
                {
                    if (!alertContext.IsRequestResultSet) return false;

                    Tracer.TraceInformation($"Alert (type {alertContext.Struct.GetType().FullName}) is obsolete and will not be shown");
                    return true;
                }

                if (CheckPopupCancelled(0)) return false;

                alertWindow = _alertWindowProvider.GetAlertWindow(alertContext, out alertView);

                // The view type is taken before the next check because it is the key for
                // registering and unregistering the window.
                var viewType = alertView.GetType();
                if (CheckPopupCancelled(1)) return false;

                _visibleWindows.RegisterWindow(alertWindow, viewType, VisibleWindowType.Alert);
                // Unregisters the window once a result is set on the context.
                alertContext.RequestResultTrySetEvent += (o, e) => _visibleWindows.UnregisterWindow(viewType);

                // A result present by now means the window is registered but will not be shown, so
                // it is unregistered here.
                if (CheckPopupCancelled(2))
                {
                    _visibleWindows.UnregisterWindow(viewType);
                    return false;
                }

                alertWindow.Show();

                return true;
            }
            catch (Exception ex)
            {
                // On any failure the alert is given an Abandoned result, so callers waiting for the
                // result are not left without one.
                alertContext.TrySetRequestResult(RequestResult.Abandoned);
                ex.ProcessExceptionInView();
                alertView = null;
                alertWindow = null;

                return false;
            }
        }

        /// <summary>
        /// A null handler is logged as an error and not subscribed.
        /// </summary>
        public void SubcribeToAlertArrivedEvent(AlertArrivedHandler handler)
        {
            if (handler != null)
            {
                AlertArrived += handler;
                Tracer.TraceInformation("Autotests subscribed to alerts");
            }
            else
            {
                Tracer.TraceError("Null handler passed from alerts for subscription");
            }
        }

        public void UnSubcribeFromAlertArrivedEvent(AlertArrivedHandler handler)
        {
            if (handler != null)
            {
                AlertArrived -= handler;
                Tracer.TraceInformation("Autotests unsubscribed from alerts");
            }
            else
            {
                Tracer.TraceError("Null handler passed from alerts for unsubscription");
            }
        }

        private void NotifyAutoTests(UserControl alertView, Window alertWindow)
        {
            Tracer.TraceInformation(
                $"Passing alert to autotests: firing AlertArrived event with {alertView.DataContext?
                    .GetType().Name ?? "<null>"}");

            // Copied to a local, so a handler removed after the null check cannot make the call
            // fail.
            var arrivedHandler = AlertArrived;
            if (arrivedHandler == null)
            {
                Tracer.TraceWarning("Autotests alert handler is null");
            }
            else
            {
                arrivedHandler(this, new AlertArrivedEventArgs(alertView, alertWindow));
            }
        }
    }
}
