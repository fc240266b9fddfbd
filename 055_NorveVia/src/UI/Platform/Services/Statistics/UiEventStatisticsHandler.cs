/*
 * Turns UI clicks and page navigations into statistics events. Each public entry point first runs
 * the base handler. For a DependencyObject source, it then reads the view model and its statistics
 * attributes to pick a statistics feature and an ignore flag. The factory builds the event, the
 * lazily created session-id logic supplies a session id, and the sender ships the event with that
 * flag. Attributes can mark an event as ignored without stopping it from being built and sent.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Extensions;
using NorveVia.UI.Core.Visuals.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Core.Services.Statistics;


#pragma warning disable CS9068

namespace NorveVia.UI.Platform.Services.Statistics
{
    public abstract class UiEventStatisticsHandler : UIStatisticsHandler
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.UIStatistics);

        private readonly IUiEventSender _uiEventSender;
        private readonly BaseUiEventFactory _uiEventFactory;
        private readonly DependencyObjectInfoProvider _dependencyObjectInfoProvider;
        /// <summary>
        /// Lazy, so the session-id logic is only resolved when the first click or navigation
        /// reaches this handler, not at construction.
        /// </summary>
        private readonly Lazy<ISessionIdLogic> _sessionIdLogic;

        protected UiEventStatisticsHandler(IUiStatistics sender,
            IStructSerializer structSerializer,
            BaseUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            DependencyObjectInfoProvider dependencyObjectInfoProvider,
            Lazy<ISessionIdLogic> sessionIdLogic)
            : base(sender, structSerializer)
        {
            // Each dependency is checked for null and stored in one step, because the guard
            // returns the argument it validated.
            this._uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, null, nameof(uiEventSender));
            this._uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, null, nameof(uiEventFactory));
            this._dependencyObjectInfoProvider =
                Guard.EnsureArgumentIsNotNull(dependencyObjectInfoProvider, null, nameof(dependencyObjectInfoProvider));;
            this._sessionIdLogic = Guard.EnsureArgumentIsNotNull(sessionIdLogic, null, nameof(sessionIdLogic));
        }

        /// <summary>
        /// Forward navigation and back navigation share one path and differ only in the EventAction
        /// passed: View here, Back for back navigation.
        /// </summary>
        public override void SendPageNavigationEvent(object originalSource, string tag)
        {
            InternalSendPageNavigationEvent(originalSource, tag, EventAction.View);
        }

        public override void SendPageBackNavigationEvent(object originalSource, string tag)
        {
            InternalSendPageNavigationEvent(originalSource, tag, EventAction.Back);
        }

        public override void SendClick(object originalSource, string tag)
        {
            base.SendClick(originalSource, tag);

            // Sources that are not DependencyObjects get only the base handling.
            if (originalSource is DependencyObject originalDo)
            {
                var root = originalDo.FindRootParent();
                // The click is dropped when its root is a FrameworkElement that is not a Window,
                // or that is fully transparent (Opacity exactly 0). A root that is not a
                // FrameworkElement at all passes on to the checks below.
                if (root is FrameworkElement frameworkElement)
                {
                    switch (frameworkElement)
                    {
                        case not Window:
                            Tracer.TraceWarning($"Skip sending click statistics on element = {originalDo}, because parent element is not window: {frameworkElement}");
                            return;
                        case {Opacity: 0d}:
                            Tracer.TraceWarning($"Skip sending click statistics on element = {originalDo}, because parent element is transparent: {frameworkElement}");
                            return;
                    }
                }

                var clickInfo = _dependencyObjectInfoProvider.ClickInfo(originalDo);
                // The session-id logic sees the click before clickInfo is checked for null, so it
                // is told about clicks that later produce no event.
                var sessionId = _sessionIdLogic.Value.HandleAutoClickEvent(originalDo, ToTriggerSafe(clickInfo));

                if (!sessionId.HasValue)
                {
                    Tracer.TraceWarning($"Skip sending click statistics on element = {originalDo}, because it hasn't sessionId");
                    return;
                }

                // A click with a session id but no click info ends here without a trace.
                if (clickInfo is null)
                {
                    return;
                }

                var viewModel = clickInfo.ViewModel;
                var viewModelName = viewModel.GetType().Name;

                var attribute = GetUiEventStatisticsAttributeOrDefault(viewModel);
                var cmdAttribute = GetUiEventStatisticsCommandAttributeOrDefault(viewModel, clickInfo);

                var ignoreEvent = false;

                // ShownOnly or Disable on the view model does not stop the click. The event is
                // still built and sent, with the ignore flag set.
                if (attribute is {Send: Send.ShownOnly or Send.Disable} attributeSend)
                {
                    Tracer.TraceInformation(
                        $"Window Shown Statistics not processed on SendClick because the {viewModelName} marked as SendOptions = {attributeSend.Send}.");

                    ignoreEvent = true;
                }

                // A command attribute takes precedence over the view model attribute. If a command
                // attribute exists but has no feature, the result is None, with no fallback to the
                // view model attribute.
                var statisticsFeature = cmdAttribute is not null
                    ? GetCommandStatisticsFeature(cmdAttribute)
                    : GetStatisticsFeature(attribute);

                var uiEvent = _uiEventFactory.CreateClickEvent(clickInfo, statisticsFeature);

                if (uiEvent is not null)
                {
                    // The ignore flag is true if either the view model attribute or the click info
                    // asks for it.
                    if (clickInfo.IsIgnored)
                    {
                        ignoreEvent = true;
                    }

                    Tracer.TraceInformation($"Managed to get click event context for view model {viewModelName}");
                    Tracer.TraceInformation($"ClickInfo {clickInfo} is ignored: {ignoreEvent}");

                    _uiEventSender.Send(uiEvent, sessionId, ignoreEvent);
                }
                else
                {
                    Tracer.TraceInformation($"Did not manage to get click event context for view model {viewModelName}");
                }
            }
        }

        /// <summary>
        /// Only a CommandInfo whose command is NavigationCommands.BrowseBack yields Backward. A
        /// null clickInfo fails the type pattern and gives Unspecified, so callers may pass null.
        /// </summary>
        internal static TriggerType ToTriggerSafe(ClickInfo clickInfo) =>
            clickInfo is CommandInfo info && info.Command == NavigationCommands.BrowseBack
                ? TriggerType.Backward
                : TriggerType.Unspecified;

        /// <summary>
        /// A missing attribute and an attribute without a feature both map to None.
        /// </summary>
        private UiStatisticsFeature GetStatisticsFeature(UiEventStatisticsAttribute attribute) =>
            attribute?.StatisticsFeature ?? UiStatisticsFeature.None;

        private UiStatisticsFeature GetCommandStatisticsFeature(UiEventStatisticsCommandAttribute attribute) =>
            attribute?.StatisticsFeature ?? UiStatisticsFeature.None;

        /// <summary>
        /// Navigation statistics need a DependencyObject source whose data context is non-null. Any
        /// other source gets only the base handling.
        /// </summary>
        private void InternalSendPageNavigationEvent(object originalSource, string tag, EventAction action)
        {
            base.SendPageNavigationEvent(originalSource, tag);

            if (originalSource is DependencyObject dependencyObject &&
                DependencyObjectInfoProvider.GetDataContext(dependencyObject) is { } viewModel)
            {
                DependencyObject view = DependencyObjectInfoProvider.GetViewOrDefault(originalSource);
                // The control enum key is read only when a view was found, so it stays null
                // whenever view is null.
                var controlEnumKey = view is null ? null : UiEventStatisticsBehaviour.GetControlEnumKey(view);

                var attribute = GetUiEventStatisticsAttributeOrDefault(viewModel);
                var ignoreEvent = false;
                var vmType = viewModel.GetType();

                // Navigation ignores Disable and DismissedOnly, while clicks ignore ShownOnly and
                // Disable. The IgnoreView check runs only when the attribute did not already set
                // the flag, and either way the event is still sent.
                if (attribute is {Send: Send.Disable or Send.DismissedOnly} closeWindowOnlySendAttribute)
                {
                    Tracer.TraceInformation(
                        $"Window Shown Statistics not processed on {nameof(InternalSendPageNavigationEvent)} because the {vmType.Name} marked as SendOptions = {closeWindowOnlySendAttribute.Send}.");

                    ignoreEvent = true;
                }

                else if (DependencyObjectInfoProvider.IsIgnoreView(dependencyObject))
                {
                    Tracer.TraceInformation(
                        $"Window Shown Statistics not processed on {nameof(InternalSendPageNavigationEvent)} because the view {dependencyObject.GetType().Name} is marked with {nameof(UiEventIgnoreViewAttribute)}.");

                    ignoreEvent = true;
                }

                var statisticsFeature = GetStatisticsFeature(attribute);

                // The builder callback appends items in a fixed order: the shown enum, the
                // optional additional enum, the view type, then the control enum key.
                var uiEvent =
                    _uiEventFactory.CreateWindowShownEvent(viewModel, action, EventGroup.FeatureUsage,
                        statisticsFeature,
                        builder =>
                        {
                            // The pattern requires ShownEnumProperty to be non-null but captures
                            // ShownAdditionalEnumProperty even when it is null.
                            if (attribute is {ShownEnumProperty: { } shownEnumProperty, ShownAdditionalEnumProperty: var additionalProp})
                            {
                                var value =
                                    DependencyObjectInfoProvider.GetPropertyValue(shownEnumProperty, vmType, viewModel);
                                
                                // The assertion passes when there is no view, no control key, or a
                                // control key equal to the shown value with no additional
                                // property. For example, with key A and shown value A, it passes
                                // and A is appended twice: here and after the view type.
                                Guard.Assert(view == null || controlEnumKey == null || Equals(controlEnumKey, value) && additionalProp == null,
                                    $"Cannot use ControlEnumKey and ShownEnumProperty at the same time: view='{view}'; controlEnumKey='{controlEnumKey}'; value='{value};' prop2='{additionalProp}'");
                                
                                builder.AppendEnum(value);

                                if (additionalProp is not null)
                                {
                                    builder.AppendAdditionalEnum(
                                        DependencyObjectInfoProvider.GetPropertyValue(additionalProp,
                                            vmType, viewModel));
                                }
                            }

                            // Without a view, neither the view type nor the control enum key is
                            // appended.
                            if (view is null)
                            {
                                return;
                            }

                            builder.AppendViewType(view.GetType());
                            if (controlEnumKey is not null)
                            {
                                builder.AppendEnum(controlEnumKey);
                            }
                        });
                // The session id is derived from the finished event and passed to the sender as
                // returned, with no HasValue check on this path.
                var sessionId =
                    _sessionIdLogic.Value.HandleAutoNavigationEvent(dependencyObject, uiEvent);
                _uiEventSender.Send(uiEvent, sessionId, ignoreEvent);
            }
        }

        /// <summary>
        /// The view model is dynamic, so attribute lookup binds at run time to its actual type.
        /// </summary>
        private static UiEventStatisticsAttribute GetUiEventStatisticsAttributeOrDefault(dynamic viewModel) =>
            DependencyObjectInfoProvider.GetEventStatisticsAttributeOrDefault(viewModel);

        private UiEventStatisticsCommandAttribute GetUiEventStatisticsCommandAttributeOrDefault(dynamic viewModel,
            ClickInfo clickInfo)
        {
            // Only command-based clicks can carry a command attribute. Any other click info
            // returns null, so the feature then comes from the view model attribute.
            if (clickInfo is CommandInfo info)
            {
                var cmd = info.Command;
                return _dependencyObjectInfoProvider.GetCommandEventStatisticsAttributeOrDefault(viewModel, cmd);
            }

            return null;
        }
    }
}
