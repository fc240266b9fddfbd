namespace NorveVia.UI.Platform.Services.Alerts
{
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using Container;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Autotests;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Core.Serialization;
    using NorveVia.UI.Framework.Extensions;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services.Controls;

    /// <summary>
    /// Represents base functionality for all Alert Dispatchers
    /// </summary>
    /// <typeparam name="TWindow">The type of the window.</typeparam>
    public abstract class AlertDispatcherBase<TWindow>
        where TWindow : Window
    {
        /// <summary>
        /// The visible windows
        /// </summary>
        private readonly VisibleWindows _visibleWindows;

        /// <summary>
        /// The view navigation events
        /// </summary>
        private readonly ViewNavigationEvents _viewNavigationEvents;

        /// <summary>
        /// The view statistics
        /// </summary>
        private readonly NotificationViewStatistics _viewStatistics;

        /// <summary>
        /// The struct serializer
        /// </summary>
        private readonly IStructSerializer _structSerializer;

        /// <summary>
        /// The locker
        /// </summary>
        private readonly object _locker = new object();

        /// <summary>
        /// The show window wait timeout
        /// </summary>
        private readonly TimeSpan _showWindowWaitTimeout = TimeSpan.FromSeconds(20);

        /// <summary>
        /// The alert view factory
        /// </summary>
        protected AlertViewFactory AlertViewFactory;

        /// <summary>
        /// The alert window factory
        /// </summary>
        protected AlertWindowFactory<TWindow> AlertWindowFactory;

        /// <summary>
        /// The sbs protection events subscription
        /// </summary>
        private readonly SideBySideProtectionEventsSubscription _sbsProtectionEventsSubscription = null;

        /// <summary>
        /// A flag to indicate restricted mode.
        /// </summary>
        private bool _isRestrictedMode = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="AlertDispatcherBase{TWindow}" /> class.
        /// </summary>
        /// <param name="alertWindowFactory">The alert window factory.</param>
        /// <param name="alertViewFactory">The alert view factory.</param>
        /// <param name="visibleWindows">The visible windows.</param>
        /// <param name="viewNavigationEvents">The view navigation events.</param>
        /// <param name="viewStatistics">The view statistics.</param>
        /// <param name="structSerializer">The struct serializer.</param>
        /// <param name="sbsProtectionSwitch">An optional sbs protection switch to check restricted mode</param>
        /// <param name="sbsProtectionEventsSubscription">An optional sbs protection events subscription.</param>
        protected AlertDispatcherBase(
            AlertWindowFactory<TWindow> alertWindowFactory,
            AlertViewFactory alertViewFactory,
            VisibleWindows visibleWindows,
            ViewNavigationEvents viewNavigationEvents,
            NotificationViewStatistics viewStatistics,
            IStructSerializer structSerializer,
            ISideBySideProtectionSwitch sbsProtectionSwitch,
            SideBySideProtectionEventsSubscription sbsProtectionEventsSubscription)
        {
            Guard.ArgumentIsNotNull(alertViewFactory, null, nameof(alertViewFactory));
            Guard.ArgumentIsNotNull(alertWindowFactory, null, nameof(alertWindowFactory));
            Guard.ArgumentIsNotNull(viewNavigationEvents, null, nameof(viewNavigationEvents));
            Guard.ArgumentIsNotNull(viewStatistics, null, nameof(viewStatistics));
            Guard.ArgumentIsNotNull(structSerializer, null, nameof(structSerializer));

            // The window factory, view factory and statistics are stored before the
            // restricted-mode subscription, so a mode change raised during construction finds the
            // fields already set.
            this.AlertWindowFactory = alertWindowFactory;
            this.AlertViewFactory = alertViewFactory;
            this._visibleWindows = visibleWindows;
            this._viewNavigationEvents = viewNavigationEvents;
            this._viewStatistics = viewStatistics;
            this._structSerializer = structSerializer;

            // Restricted-mode tracking needs both the switch and the subscription. If either is
            // missing, alerts are never suppressed for restricted mode.
            if (sbsProtectionEventsSubscription != null && sbsProtectionSwitch != null)
            {
                this._sbsProtectionEventsSubscription = sbsProtectionEventsSubscription;
                this._sbsProtectionEventsSubscription.OnRestrictedChangedEvent += this.SbsRestrictedModeChanged;
                // The current state is read after the handler is attached. A change raised between
                // these two lines still reaches SbsRestrictedModeChanged rather than being lost.
                this._isRestrictedMode = sbsProtectionSwitch.IsRestricted();
            }
        }

        /// <summary>
        /// Handles the arrival of an alert.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        public delegate void AlertArrivedHandler(object sender, AlertArrivedEventArgs e);

        /// <summary>
        /// Gets a value indicating whether [autotest mode enabled].
        /// </summary>
        /// <value><c>true</c> if [autotest mode enabled]; otherwise, <c>false</c>.</value>
        public bool AutotestModeEnabled => this.AlertArrived != null;

        /// <summary>
        /// Occurs when [alert arrived].
        /// </summary>
        protected event AlertArrivedHandler AlertArrived;

        /// <summary>
        /// Processes the alert with traces.
        /// </summary>
        /// <typeparam name="T"> The object type.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="processAction">The process action.</param>
        /// <returns>RequestResult.</returns>
        protected RequestResult ProcessAlertWithTraces<T>(T askAction, Func<T, RequestResult> processAction)
            where T : PragueStruct
        {
            return this.ProcessAlertWithTraces(
                askAction,
                () => processAction(askAction));
        }

        /// <summary>
        /// Processes the alert with traces.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="processAction">The process action with id.</param>
        /// <returns>System.UInt32.</returns>
        protected RequestResult ProcessAlertWithTraces<T>(T askAction, uint? id, Func<T, uint?, RequestResult> processAction)
            where T : PragueStruct
        {
            return this.ProcessAlertWithTraces(
                askAction,
                () => processAction(askAction, id));
        }

        /// <summary>
        /// Processes the ask object action with traces.
        /// </summary>
        /// <typeparam name="T">The ask action type.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="processAction">The process action.</param>
        /// <returns>RequestResult.</returns>
        protected RequestResult ProcessAskObjectActionWithTraces<T>(
            T askAction,
            uint? id,
            Func<T, uint?, RequestResult> processAction)
                where T : AskObjectAction
        {
            // The result starts out as the engine's default action. If no window records a choice,
            // for example on timeout, suppression or failure, the default is what goes back.
            askAction.ResultAction = askAction.DefaultAction;

            var result = this.ProcessAlertWithTraces(askAction, id, processAction);

            // NoDeciders is already logged as not processed, with the serialized request, so the
            // result trace is skipped for it.
            if (result != RequestResult.NoDeciders)
            {
                AlertTracer.TraceResult(askAction);
            }

            return result;
        }

        /// <summary>
        /// Processes the alert with traces.
        /// </summary>
        /// <typeparam name="T"> The object type.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="processAction">The process action.</param>
        /// <returns>RequestResult.</returns>
        private RequestResult ProcessAlertWithTraces<T>(T askAction, Func<RequestResult> processAction)
            where T : PragueStruct
        {
            // Every request is logged on arrival, before processing, so a request that later
            // throws or hangs still leaves a trace.
            AlertTracer.TraceReceived(askAction);

            try
            {
                var result = processAction();
                if (result == RequestResult.NoDeciders)
                {
                    AlertTracer.TraceNotProcessed(askAction, this._structSerializer.Serialize(askAction));
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any failure is rewrapped with the serialized request and its hash, so the log
                // shows which request failed. The original exception is kept as the inner
                // exception.
                throw new AlertProcessingException<T>(askAction, this._structSerializer.Serialize(askAction), ex);
            }
        }

        /// <summary>
        /// Sets the additional window parameters.
        /// </summary>
        /// <typeparam name="TParameterType">The type of the parameter type.</typeparam>
        /// <param name="alertWindow">The alert window.</param>
        /// <param name="alertView">The alert view.</param>
        /// <param name="alertContext">The alert context.</param>
        protected virtual void SetAdditionalWindowParameters<TParameterType>(
            Window alertWindow,
            UserControl alertView,
            IParameterizedAlertContext<TParameterType> alertContext)
                where TParameterType : PragueStruct
        {
        }

        /// <summary>
        /// Shows the alert.
        /// </summary>
        /// <typeparam name="TViewType">The type of the view type.</typeparam>
        /// <typeparam name="TParameterType">The type of the parameter type.</typeparam>
        /// <param name="parameter">The parameter.</param>
        /// <returns>RequestResult.</returns>
        protected virtual RequestResult ShowAlert<TViewType, TParameterType>(TParameterType parameter)
            where TViewType : UserControl
            where TParameterType : PragueStruct
        {
            // The lock serialises callers, so only one alert is being prepared and awaited at a
            // time. A second request blocks here until the first returns, which can take up to the
            // 20-second show timeout.
            lock (this._locker)
            {
                return this.ShowAlertImp<TViewType, TParameterType>(parameter, new ParameterizedAlertContext<TParameterType>(parameter));
            }
        }

        /// <summary>
        /// Shows the alert.
        /// </summary>
        /// <typeparam name="TViewType">The type of the view type.</typeparam>
        /// <typeparam name="TParameterType">The type of the parameter type.</typeparam>
        /// <param name="parameter">The parameter.</param>
        /// <param name="id">The identifier.</param>
        /// <returns>RequestResult.</returns>
        protected virtual RequestResult ShowAlert<TViewType, TParameterType>(TParameterType parameter, uint? id)
            where TViewType : UserControl
            where TParameterType : PragueStruct
        {
            lock (this._locker)
            {
                return this.ShowAlertImp<TViewType, TParameterType>(parameter, new ParameterizedAlertContext<TParameterType>(parameter));
            }
        }

        /// <summary>
        /// Shows the alert.
        /// </summary>
        /// <typeparam name="TViewType">The type of the view type.</typeparam>
        /// <typeparam name="TParameterType">The type of the parameter type.</typeparam>
        /// <param name="parameter">The parameter.</param>
        /// <param name="alertContext">The alert context.</param>
        /// <returns>RequestResult.</returns>
        protected RequestResult ShowAlertImp<TViewType, TParameterType>(TParameterType parameter, IParameterizedAlertContext<TParameterType> alertContext)
            where TViewType : UserControl
            where TParameterType : PragueStruct
        {
            AlertTracer.TraceProcessingInformation(parameter, "Going to show alert {0}, autotest={1}", typeof(TViewType), this.AutotestModeEnabled);
            // This event is set once the window is shown, or once showing is abandoned as obsolete
            // or restricted. The calling thread waits on it, not on the user's decision.
            var waitShowEvent = new ManualResetEventSlim(false);
            // Window work must run on the UI thread. This thread only posts the work and then
            // blocks on the event.
            Executers.InUiAsync(
                () =>
                {
                    // Restricted mode is checked on the UI thread before any view is built. If the
                    // alert returns here, Timeout is set at once, the result the caller got after
                    // the full wait, and the event releases the caller.
                    if (this._isRestrictedMode)
                    {
                        AlertTracer.TraceProcessingInformation(alertContext, "Restricted mode is on, alert will not be shown", typeof(TViewType));
                        alertContext.TrySetRequestResult(RequestResult.Timeout);
                        waitShowEvent.Set();
                        return;
                    }

                    if (!this.ShowAlertWindow<TViewType, TParameterType>(alertContext, waitShowEvent, out var alertView, out var alertWindow))
                    {
                        return;
                    }

                    this.NotifyAutoTests(alertContext, alertView, alertWindow);
                });

            // If nothing signals within 20 seconds, the timeout check is posted back to the UI
            // thread. It then runs after the earlier show work, so it sees the final state.
            if (!waitShowEvent.Wait(this._showWindowWaitTimeout))
            {
                Executers.InUiAsync(
                    () =>
                    {
                        // The window may have been shown after the wait expired but before this
                        // check ran. In that case the alert is left open and no timeout is
                        // recorded.
                        if (waitShowEvent.IsSet)
                        {
                            AlertTracer.TraceProcessingWarning(parameter, "Alert {0}. Timeout {1} expired, but alert window is already opened", typeof(TViewType), this._showWindowWaitTimeout);
                            return;
                        }

                        // A result was already set, by a user decision or by a failure, so Timeout
                        // must not replace it.
                        if (alertContext.IsRequestResultSet)
                        {
                            AlertTracer.TraceProcessingInformation(parameter, "Alert {0}. Timeout {1} expired, but IsRequestResultSet=true", typeof(TViewType), this._showWindowWaitTimeout);
                            return;
                        }

                        AlertTracer.TraceProcessingError(parameter, "Show alert {0}, autotest={1}. Deadlock prevention on timeout {2}", typeof(TViewType), this.AutotestModeEnabled, this._showWindowWaitTimeout);
                        // Timeout is recorded so the request does not hang. This is a try-set, so
                        // a result set concurrently still wins.
                        alertContext.TrySetRequestResult(RequestResult.Timeout);
                    });
            }

            // The timeout check is only posted, not awaited, so after a timeout this can return
            // before Timeout is actually set.
            return alertContext.RequestResult;
        }

        /// <summary>
        /// Shows the alert window.
        /// </summary>
        /// <typeparam name="TViewType">The type of the view type.</typeparam>
        /// <typeparam name="TParameterType">The type of the parameter type.</typeparam>
        /// <param name="alertContext">The alert context.</param>
        /// <param name="waitShowEvent">The wait show event.</param>
        /// <param name="alertView">The alert view.</param>
        /// <param name="alertWindow">The alert window.</param>
        /// <returns>bool.</returns>
        private bool ShowAlertWindow<TViewType, TParameterType>(IParameterizedAlertContext<TParameterType> alertContext, ManualResetEventSlim waitShowEvent, out TViewType alertView, out Window alertWindow)
            where TViewType : UserControl
            where TParameterType : PragueStruct
        {
            alertView = null;
            alertWindow = null;

            // The same checks run between each construction step. A result set meanwhile, for
            // example by a timeout, or a switch into restricted mode, stops the alert before it is
            // shown. Setting the event releases the waiting caller at once.
            bool preProcessStageAndReturn(int escapeCompileError)
            {
                if (alertContext.IsRequestResultSet)
                {
                    AlertTracer.TraceProcessingInformation(alertContext, "Alert is obsolete and will not be shown", typeof(TViewType));
                    waitShowEvent.Set();
                    return true;
                }

                if (this._isRestrictedMode)
                {
                    AlertTracer.TraceProcessingInformation(alertContext, "Restricted mode is on, alert is supressed", typeof(TViewType));
                    waitShowEvent.Set();
                    return true;
                }

                return false;
            }

            try
            {
                // create view
                alertView = this.AlertViewFactory.GetAlertView<TViewType, TParameterType>(alertContext);
                if (preProcessStageAndReturn(0))
                {
                    return false;
                }

                // alert window
                alertWindow = (Window)this.AlertWindowFactory.GetAlertWindow(alertView, alertContext);
                this.SetAdditionalWindowParameters(alertWindow, alertView, alertContext);
                if (preProcessStageAndReturn(1))
                {
                    return false;
                }

                // The window is registered as modal before it is shown. The unregister handler is
                // then tied to the moment any result is set.
                this._visibleWindows.RegisterWindow<TViewType>(alertWindow, VisibleWindowType.Modal);
                alertContext.RequestResultTrySetEvent += (o, e) => this._visibleWindows.UnregisterWindow<TViewType>();
                // If the alert is dropped after registration, it is unregistered here. No result
                // will be set to trigger the handler, so without this the window would stay
                // listed.
                if (preProcessStageAndReturn(2))
                {
                    this._visibleWindows.UnregisterWindow<TViewType>();
                    return false;
                }

                // show alert
                AlertTracer.TraceProcessingInformation(alertContext, "Proceeding to show alert window");
                alertWindow.Show();
                // The event is set only after Show succeeds, so the timeout path treats an
                // already-shown window as a live alert.
                waitShowEvent.Set();
                this._viewStatistics.AttachView(alertWindow);
                this._viewNavigationEvents.NotifyNavigatedToView(alertView, ElementNavigationType.Show);
                return true;
            }
            catch (Exception e)
            {
                // On any failure the request is marked NoDeciders, which the caller logs as not
                // processed. The outputs are cleared so no notification is sent for a partial
                // window.
                alertContext.TrySetRequestResult(RequestResult.NoDeciders);
                ExceptionPolicy.ProcessExceptionInView(e, null);
                alertView = null;
                alertWindow = null;
            }

            return false;
        }

        /// <summary>
        /// Sides the by side restricted mode changed.
        /// </summary>
        /// <param name="isRestricted">If set to <c>true</c> [is restricted].</param>
        private void SbsRestrictedModeChanged(bool isRestricted)
        {
            // A repeated report of the same state is ignored, so only real transitions are logged.
            if (this._isRestrictedMode == isRestricted)
            {
                return;
            }

            AlertTracer.TraceInformation($"SideBySide restricted mode changed to {isRestricted}");
            this._isRestrictedMode = isRestricted;
        }

        /// <summary>
        /// Subcribes to alert arrived event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void SubcribeToAlertArrivedEvent(AlertArrivedHandler handler)
        {
            // Subscribing turns on autotest mode, because AutotestModeEnabled only checks whether
            // a handler is attached.
            this.AlertArrived += handler;
            AlertTracer.TraceInformation("Autotests subscribed to alerts");
        }

        /// <summary>
        /// UnSubcribes from alert arrived event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void UnSubcribeFromAlertArrivedEvent(AlertArrivedHandler handler)
        {
            this.AlertArrived -= handler;
            AlertTracer.TraceInformation("Autotests unsubscribed from alerts");
        }

        /// <summary>
        /// Notifies the auto tests.
        /// </summary>
        /// <typeparam name="TViewType">The type of the view type.</typeparam>
        /// <typeparam name="TParameterType">The type of the parameter type.</typeparam>
        /// <param name="alertContext">The alert context.</param>
        /// <param name="alertView">The alert view.</param>
        /// <param name="alertWindow">The alert window.</param>
        private void NotifyAutoTests<TViewType, TParameterType>(IParameterizedAlertContext<TParameterType> alertContext, TViewType alertView, Window alertWindow)
            where TViewType : UserControl
            where TParameterType : PragueStruct
        {
            if (!this.AutotestModeEnabled)
            {
                return;
            }

            AlertTracer.TraceProcessingInformation(alertContext, "Passing alert to autotests: firing AlertArrived event with {0}", alertView.DataContext != null ? alertView.DataContext.GetType().Name : "<null>");
            // The handler is copied first, so an unsubscribe on another thread between the check
            // and the call cannot leave a null delegate to invoke.
            var handler = this.AlertArrived;
            if (handler == null)
            {
                AlertTracer.TraceWarning("Autotests alert handler is null");
                return;
            }

            handler(this, new AlertArrivedEventArgs(alertView, alertWindow));
        }
    }
}
