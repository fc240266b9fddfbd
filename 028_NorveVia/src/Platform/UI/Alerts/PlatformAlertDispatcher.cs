/*
 * Routes alert requests from native protection tasks to WPF alert views, and blocks the calling
 * thread until the alert's RequestResult is known. Each request handler picks a view type from the
 * task id. HIPS requests are also checked by AI-agent detection and then by event action.
 * ShowAlert wraps the request in a ParameterizedAlertContext and an AlertQueueItem, enqueues it in
 * the shared cancelable queue, waits for its result under _uiLock, and then removes it.
 * CancelAllAlerts works on that same queue. LockProductExitGuard holds a product-exit lock for the
 * length of a using scope.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.Alerts.View;
using NorveVia.Kis.UI.Alerts.View.AvProtection;
using NorveVia.Kis.UI.Alerts.View.Hips;
using NorveVia.Kis.UI.Alerts.View.Hips.AccessRequest;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.AiAgentsControl;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Container;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Controls;
using NorveVia.UI.Tracing;

namespace NorveVia.Platform.UI.Alerts
{
    public class PlatformAlertDispatcher : AlertDispatcherBase<AlertWindow>
    {
        /// <summary>
        /// Shared queue of pending alerts: ShowAlert adds and removes items, and CancelAllAlerts
        /// acts on everything still in it.
        /// </summary>
        protected readonly AlertQueueWithCancelation _alertQueueWithCancelation;
        protected readonly IProductExitLocker _productExitLocker;

        private readonly IAiAgentAlertsDetector _aiAlertsDetector;

        /// <summary>
        /// Maps a HIPS event action to the show function for it. ShowHipsAlert uses
        /// GenericHipsAlertView for any action that has no entry here.
        /// </summary>
        protected readonly Mapper<Func<HipsAskObjectAction, uint?, RequestResult>,EventAction> _eventActionToHipsAlertShowActionMapper = new Mapper<Func<HipsAskObjectAction, uint?, RequestResult>, EventAction>();

        /// <summary>
        /// Held for the whole wait in ShowAlert, so only one caller at a time can be waiting on an
        /// alert result.
        /// </summary>
        protected readonly object _uiLock = new object();

        /// <summary>
        /// Each side-by-side protection service reaches the base class only when it is available,
        /// otherwise as null. The AI-agent detector is optional, and when it is null ShowHipsAlert
        /// skips AI detection.
        /// </summary>
        protected PlatformAlertDispatcher(AlertWindowFactory<AlertWindow> alertWindowFactory, AlertViewFactory alertViewFactory, VisibleWindows visibleWindows, ViewNavigationEvents viewNavigationEvents, NotificationViewStatistics viewStatistics, IStructSerializer structSerializer, AlertQueueWithCancelation alertQueueWithCancelation, IProductExitLocker productExitLocker, FeatureControlledService<ISideBySideProtectionSwitch> sbsProtectionSwitch, FeatureControlledService<SideBySideProtectionEventsSubscription> sbsProtectionEventsSubscription, IAiAgentAlertsDetector alertsDetector = null)
            : base(alertWindowFactory, alertViewFactory, visibleWindows, viewNavigationEvents, viewStatistics, structSerializer, sbsProtectionSwitch.IsAvailable ? sbsProtectionSwitch.ServiceInstance : null, sbsProtectionEventsSubscription.IsAvailable ? sbsProtectionEventsSubscription.ServiceInstance : null)
        {
            Guard.ArgumentIsNotNull(alertQueueWithCancelation);
            Guard.ArgumentIsNotNull( productExitLocker );

            _productExitLocker = productExitLocker;
            _alertQueueWithCancelation = alertQueueWithCancelation;
            _aiAlertsDetector = alertsDetector;
        }

        internal void CancelAllAlerts()
        {
            _alertQueueWithCancelation.CancelAllAlerts(true);
        }

        /// <summary>
        /// Unwraps the nested ask action of a cancelable request and shows it through
        /// ProcessAlertWithTraces, keeping the request's Id. resultAction, when given, is called
        /// only after the alert returns, and only to add its text to the result trace.
        /// </summary>
        protected RequestResult ProcessCancelableAlert<TView, TAskAction>( CancelableAskAction cancelableAskAction, Func<string> resultAction = null ) where TView : UserControl
                                                                                                                                                           where TAskAction: PragueStruct
        {
            Guard.ArgumentIsNotNull( cancelableAskAction );
            // The nested action's type is checked here, before the cast on the next line relies on
            // it.
            Guard.ArgumentIsInstanceOfType<TAskAction>( cancelableAskAction.NestedAskAction );

            var data = (TAskAction) cancelableAskAction.NestedAskAction;

            Guard.ArgumentIsNotNull( data );

            AlertTracer.TraceProcessingInformation( data, $" Cancelable alert {typeof(TAskAction).Name} with Id={cancelableAskAction.Id}" );

            // ShowAlert<TView,TAskAction> is passed as the show delegate, so the alert goes
            // through the queue like any other.
            var result = ProcessAlertWithTraces( data, cancelableAskAction.Id, ShowAlert<TView,TAskAction>);

            if( resultAction != null )
            {
                AlertTracer.TraceResult( data, $"ResultAction={resultAction()}" );
            }

            return result;
        }


        protected override RequestResult ShowAlert<TViewType, TParameterType>(TParameterType parameter)
        {
            var context = new ParameterizedAlertContext<TParameterType>(parameter);

            // The callback runs when the queue reaches the item. If a result was already set by
            // then, the view is not shown at all.
            var alertQueueItem = new AlertQueueItem<TParameterType>(context, c =>
                {
                    if (context.IsRequestResultSet)
                        return;

                    ShowAlertImp<TViewType, TParameterType>(c.RequestParameter, c);
                });

            return ShowAlert(alertQueueItem);
        }

        /// <summary>
        /// Same as the overload above, but forwards id to the queue item so the alert can be
        /// matched to its request.
        /// </summary>
        protected override RequestResult ShowAlert<TViewType, TParameterType>(TParameterType parameter, uint? id)
        {
            var context = new ParameterizedAlertContext<TParameterType>(parameter);

            var alertQueueItem = new AlertQueueItem<TParameterType>(id, context, c =>
                                                                                 {
                                                                                     if (context.IsRequestResultSet)
                                                                                         return;

                                                                                     ShowAlertImp<TViewType, TParameterType>(c.RequestParameter, c);
                                                                                 });

            return ShowAlert(alertQueueItem);
        }

        /// <summary>
        /// Chooses the alert view from the HIPS task id. The monitor-main and suspicious-statistics
        /// tasks go through ShowHipsAlert for further selection. Any other id throws, with the raw
        /// TaskType in the message.
        /// </summary>
        protected RequestResult ProcessHipsAlertImplementation( HipsAskObjectAction hipsAskObjectAction, uint? id )
        {
            var taskId = hipsAskObjectAction.GetTaskId();
            AlertTracer.TraceProcessingInformation( hipsAskObjectAction, "TaskType(Id)={0}({1})", hipsAskObjectAction.TaskType, taskId );
            switch (taskId)
            {
                case PragueTaskId.HipsMonitor:
                    return ShowAlert<FirewallAlertView, HipsAskObjectAction>(hipsAskObjectAction, id);
                case PragueTaskId.HipsFileSuspiciousSendStatistics:
                case PragueTaskId.HipsMonitorMain:
                    return ShowHipsAlert(hipsAskObjectAction, id);
                case PragueTaskId.HipsAskGroup:
                    return ShowAlert<HipsGroupAlertView, HipsAskObjectAction>(hipsAskObjectAction, id);
                default:
                    throw new UnexpectedValueException(taskId, "Unknown task type: " + hipsAskObjectAction.TaskType + ".", nameof(taskId));
            }
        }

        protected RequestResult ShowHipsAlert(
            HipsAskObjectAction hipsAskObjectAction, uint? id )
        {
            Guard.ArgumentIsNotNull( hipsAskObjectAction );

            // AI-agent detection is checked before the event-action lookup. A missing detector
            // counts as false.
            if (_aiAlertsDetector?.IsAiAgentAlert(hipsAskObjectAction) ?? false)
            {
                return ShowAlert<HipsAiAlertView, HipsAskObjectAction>(hipsAskObjectAction, id);
            }

            // The raw Action value is read as an EventAction only to serve as the mapper key.
            var eventAction = (EventAction)hipsAskObjectAction.Action;

            Func<HipsAskObjectAction, uint?, RequestResult> showAlert = _eventActionToHipsAlertShowActionMapper.HasValue(eventAction)
                       ? _eventActionToHipsAlertShowActionMapper.Convert(eventAction)
                       : ShowAlert<GenericHipsAlertView, HipsAskObjectAction>;

            return showAlert( hipsAskObjectAction, id );                        
        }

        /// <summary>
        /// Enqueue, wait, remove: the item is removed from the queue after its result is read,
        /// whatever that result is.
        /// </summary>
        protected RequestResult ShowAlert<TParameterType>(AlertQueueItem<TParameterType> alertQueueItem) where TParameterType : PragueStruct
        {
            _alertQueueWithCancelation.Enqueue(alertQueueItem);

            RequestResult alertResult;

            lock (_uiLock)
            {
                alertResult = alertQueueItem.WaitResult();
            }

            _alertQueueWithCancelation.Remove(alertQueueItem);
            return alertResult;
        }

        /// <summary>
        /// Chooses the active-detection alert view by the task id of the request. Several scan and
        /// analyzer task ids share one view. An unknown id throws UnexpectedValueException.
        /// </summary>
        protected RequestResult ProcessActiveDetectRequestImplementation( AskObjectAction askObjectAction, uint? id )
        {
            Guard.ArgumentIsNotNull( askObjectAction );

            var taskId = askObjectAction.GetTaskId();
            AlertTracer.TraceProcessingInformation( askObjectAction, "TaskType(Id)={0}({1})", askObjectAction.TaskType, taskId );
            switch (taskId)
            {
                case PragueTaskId.AvAntimalwareCheckUserAction:
                    return ShowAlert<AvsActiveDetectAlertView, AskObjectAction>(askObjectAction, id);

                case PragueTaskId.AvScan:
                case PragueTaskId.AvScanRequest:
                    return ShowAlert<OdsActiveDetectAlertView, AskObjectAction>(askObjectAction, id);

                case PragueTaskId.AvMonitor:
                    return ShowAlert<OasActiveDetectAlertView, AskObjectAction>(askObjectAction, id);

                case PragueTaskId.AvSwAnalyzerTask:
                case PragueTaskId.AvSwAnalyzerRequest:
                case PragueTaskId.AvSwAnalyzerReanalysisRequest:
                    return ShowAlert<SwActiveDetectAlertView, AskObjectAction>(askObjectAction, id);

                case PragueTaskId.HipsMonitor:
                case PragueTaskId.HipsMonitorMain:
                    return ShowAlert<HipsActiveDetectAlertView, AskObjectAction>(askObjectAction, id);

                default:
                    throw new UnexpectedValueException(taskId, "Unknown task type: " + askObjectAction.TaskType + ".", nameof(taskId));
            }
        }

        /// <summary>
        /// Takes a product-exit lock in its constructor and releases it in Dispose, so a using
        /// block keeps the lock for exactly its scope.
        /// </summary>
        protected class LockProductExitGuard : IDisposable
        {
            private readonly IProductExitLockGuard _guard;

            public LockProductExitGuard(IProductExitLocker productExitLocker)
            {
                Guard.ArgumentIsNotNull( productExitLocker );

                // exit lock
                _guard = productExitLocker.LockProductExit();
                // Throws if the locker returned no guard, so Dispose never calls Unlock on null.
                Guard.IsNotNull(_guard, "Missing lock-exit guard", nameof(_guard));
            }

            public void Dispose()
            {
                _guard.Unlock();
            }
        }
    }
}
