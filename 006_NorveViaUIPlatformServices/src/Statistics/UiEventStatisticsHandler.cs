/*
 * Turns WPF clicks and page navigations into UI event statistics, on top of what the base handler
 * sends for the same calls. A click is dropped if its root window is hidden or the session logic
 * gives it no session id. Otherwise the view model's statistics attributes choose the feature and
 * whether the event is flagged ignored, and then the factory builds the event and the sender sends
 * it. A navigation builds a window-shown event from the data context, adding enum values from the
 * attribute's properties and from the view's control key, and then gets its session id from that
 * built event.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Extensions;
using NorveVia.UI.Core.Visuals.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Windows;
using System.Windows.Input;

namespace NorveVia.UI.Platform.Services.Statistics
{
    using EventAction = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction;

    /// <summary>
    /// Both event paths share the four collaborators below, and the constructor rejects a null for
    /// any of them.
    /// </summary>
    public abstract class UiEventStatisticsHandler : UIStatisticsHandler
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.UIStatistics);

        private readonly IUiEventSender _uiEventSender;
        private readonly BaseUiEventFactory _uiEventFactory;
        private readonly DependencyObjectInfoProvider _dependencyObjectInfoProvider;
        /// <summary>
        /// The session logic is created on the first access to Value, so nothing is built until a
        /// click passes the window checks or a navigation finds a data context.
        /// </summary>
        private readonly Lazy<ISessionIdLogic> _sessionIdLogic;

        protected UiEventStatisticsHandler(
            IUiStatistics sender,
            IStructSerializer structSerializer,
            BaseUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            DependencyObjectInfoProvider dependencyObjectInfoProvider,
            Lazy<ISessionIdLogic> sessionIdLogic)
            : base(sender, structSerializer)
        {
            // The base constructor has already run with the sender and serializer before these
            // guards execute.
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, null, nameof(uiEventSender));
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, null, nameof(uiEventFactory));
            _dependencyObjectInfoProvider = Guard.EnsureArgumentIsNotNull(dependencyObjectInfoProvider, null, nameof(dependencyObjectInfoProvider));
            _sessionIdLogic = Guard.EnsureArgumentIsNotNull(sessionIdLogic, null, nameof(sessionIdLogic));
        }

        /// <summary>
        /// Forward and back navigation share one path and differ only in the EventAction they
        /// record.
        /// </summary>
        public override void SendPageNavigationEvent(object originalSource, string tag)
        {
            InternalSendPageNavigationEvent(originalSource, tag, EventAction.AdvanceToNextPage);
        }

        public override void SendPageBackNavigationEvent(object originalSource, string tag)
        {
            InternalSendPageNavigationEvent(originalSource, tag, EventAction.BrowseBack);
        }

        public override void SendClick(object originalSource, string tag)
        {
            // The base click is sent every time, even for sources that are not DependencyObjects
            // and for clicks this method later skips.
            base.SendClick(originalSource, tag);
            if (originalSource is DependencyObject clickSource)
            {
                // The window checks apply only when the root parent is a FrameworkElement. A root
                // of any other kind skips both checks and the click carries on.
                if (clickSource
                    .FindRootParent() is FrameworkElement rootParent)
                {
                    if (!(rootParent is Window window))
                    {
                        Tracer.TraceWarning($"Skip sending click statistics on element = {clickSource}, because parent element is not window: {rootParent}");
                        return;
                    }

                    // Only a fully transparent window is skipped. A window at opacity 0.01 is
                    // still counted.
                    if (window.Opacity == 0)
                    {
                        Tracer.TraceWarning($"Skip sending click statistics on element = {clickSource}, because parent element is transparent: {rootParent}");
                        return;
                    }
                }

                var clickInfo = _dependencyObjectInfoProvider.ClickInfo(clickSource, true);
                // The session id is resolved before the null check on clickInfo, so a click with
                // no info still reaches the session logic; GetTriggerType then yields Common
                // because a null is not a CommandInfo.
                var sessionId = _sessionIdLogic.Value.HandleAutoClickEvent(clickSource, GetTriggerType(clickInfo));
                if (sessionId == null)
                {
                    Tracer.TraceWarning($"Skip sending click statistics on element = {clickSource}, because it hasn't sessionId");
                    return;
                }

                // A click without info stops here silently, after the session logic has already
                // recorded it.
                if (clickInfo == null)
                {
                    return;
                }

                var viewModel = clickInfo.ViewModel;
                var viewModelName = viewModel.GetType().Name;
                var attribute = GetUiEventStatisticsAttributeOrDefault(viewModel);
                var commandAttribute = GetUiEventStatisticsCommandAttributeOrDefault(viewModel, clickInfo);
                bool isIgnored = false;

                // A view model marked Window or Always still has its click sent, but flagged
                // ignored. Navigation uses a different set (Window or Page), so for example
                // Send.Page ignores navigations but not clicks.
                if (attribute != null && attribute.Send is Send.Window or Send.Always)
                {
                    Tracer.TraceInformation($"Window Shown Statistics not processed on SendClick because the {viewModelName} marked as SendOptions = {attribute.Send}.");
                    isIgnored = true;
                }

                // A command attribute on the clicked command takes precedence over the view model
                // attribute. With neither attribute, the feature is None.
                var statisticsFeature = commandAttribute != null ? GetCommandStatisticsFeature(commandAttribute) : GetStatisticsFeature(attribute);
                var clickEvent = _uiEventFactory.CreateClickEvent(clickInfo, statisticsFeature);
                // When the factory returns null, only a trace is written and nothing reaches the
                // sender.
                if (clickEvent != null)
                {
                    // The click's own IsIgnored is ORed with the attribute result. Either one is
                    // enough to flag the event.
                    if(clickInfo.IsIgnored) { 
                        isIgnored = true;
                    }
                    Tracer.TraceInformation($"Managed to get click event context for view model {viewModelName}");
                    Tracer.TraceInformation($"ClickInfo {clickInfo} is ignored: {isIgnored}");
                    _uiEventSender.Send(clickEvent, sessionId, isIgnored);
                }
                else
                {
                    Tracer.TraceInformation($"Did not manage to get click event context for view model {viewModelName}");
                }
            }
        }

        /// <summary>
        /// A missing attribute yields None.
        /// </summary>
        private UiStatisticsFeature GetStatisticsFeature(UiEventStatisticsAttribute attribute)
        {
            return attribute?.StatisticsFeature ?? UiStatisticsFeature.None;
        }

        private UiStatisticsFeature GetCommandStatisticsFeature(UiEventStatisticsCommandAttribute attribute)
        {
            return attribute?.StatisticsFeature ?? UiStatisticsFeature.None;
        }

        /// <summary>
        /// The base navigation event goes out first. This class's own event follows only when the
        /// source is a DependencyObject with a non-null data context.
        /// </summary>
        private void InternalSendPageNavigationEvent(object originalSource, string tag, EventAction action)
        {
            base.SendPageNavigationEvent(originalSource, tag);
            if (originalSource is DependencyObject originalDependencyObject && DependencyObjectInfoProvider.GetDataContext(originalDependencyObject) is { } viewModel)
            {
                var view = DependencyObjectInfoProvider.GetViewOrDefault(originalSource);
                // The control enum key is read only from a view that was found, so with no view it
                // stays null.
                var controlEnumKey = view != null ? UiEventStatisticsBehaviour.GetControlEnumKey(view) : null;
                var attribute = GetUiEventStatisticsAttributeOrDefault(viewModel);

                var isIgnored = false;

                Type vmType = viewModel.GetType();
                // The attribute check wins. IsIgnoreView is consulted only when the attribute does
                // not match, and in both cases the event is still sent, flagged ignored.
                if (attribute is { Send: Send.Window or Send.Page } vmStatisticsAttribute)
                {
                    Tracer.TraceInformation($"Window Shown Statistics not processed on InternalSendPageNavigationEvent because the {vmType.Name} marked as SendOptions = {vmStatisticsAttribute.Send}.");
                    isIgnored = true;
                }
                else if (DependencyObjectInfoProvider.IsIgnoreView(originalDependencyObject))
                {
                    Tracer.TraceInformation($"Window Shown Statistics not processed on InternalSendPageNavigationEvent because the view {originalDependencyObject.GetType().Name} is marked with {nameof(UiEventIgnoreViewAttribute)}.");
                    isIgnored = true;
                }

                var statisticsFeature = GetStatisticsFeature(attribute);
                // The builder receives, in order, the shown enum, the optional additional enum,
                // the view type and then the control key.
                var windowShownEvent = _uiEventFactory.CreateWindowShownEvent(viewModel, action, EventGroup.Page, statisticsFeature, builder =>
                {
                    if (attribute is { ShownEnumProperty: { } shownEnumProp1 })
                    {
                        var additionalProp = attribute.ShownAdditionalEnumProperty;
                        var value = DependencyObjectInfoProvider.GetPropertyValue(shownEnumProp1, vmType, viewModel);
                        // The assert passes when there is no view, no control key, or a key equal
                        // to the shown value with no additional property. In that last case the
                        // same value is appended a second time after the view type.
                        Guard.Assert(view == null || controlEnumKey == null || Equals(controlEnumKey, value) && additionalProp == null, $"Cannot use ControlEnumKey and ShownEnumProperty at the same time: view='{view}'; controlEnumKey='{controlEnumKey}'; value='{value}'; prop2='{additionalProp}'");
                        builder.AppendEnum(value);
                        if (additionalProp != null)
                        {
                            builder.AppendAdditionalEnum(DependencyObjectInfoProvider.GetPropertyValue(additionalProp, vmType, viewModel));
                        }
                    }

                    // Without a view, only the enums taken from the attribute are added.
                    if (view == null)
                    {
                        return;
                    }

                    builder.AppendViewType(view.GetType());
                    if (controlEnumKey != null)
                    {
                        builder.AppendEnum(controlEnumKey);
                    }
                });

                // The session id is derived from the built event, so the event must be created
                // first. Unlike clicks, a null session id here does not stop the send.
                var sessionId = _sessionIdLogic.Value.HandleAutoNavigationEvent(originalDependencyObject, windowShownEvent);
                _uiEventSender.Send(windowShownEvent, viewSessionId: sessionId, isIgnored: isIgnored);
            }
        }

        /// <summary>
        /// Casts whatever the provider found on the view model to the nullable attribute type.
        /// </summary>
        private static UiEventStatisticsAttribute? GetUiEventStatisticsAttributeOrDefault(object viewModel) => (UiEventStatisticsAttribute?)DependencyObjectInfoProvider.GetEventStatisticsAttributeOrDefault(viewModel);

        /// <summary>
        /// Only command clicks can carry a command attribute. Every other click, and a null
        /// clickInfo, yields null.
        /// </summary>
        private UiEventStatisticsCommandAttribute? GetUiEventStatisticsCommandAttributeOrDefault(object viewModel, ClickInfo? clickInfo)
        {
            return clickInfo is CommandInfo commandInfo ? (UiEventStatisticsCommandAttribute?)_dependencyObjectInfoProvider.GetCommandEventStatisticsAttributeOrDefault(viewModel, commandInfo.Command) : null;
        }

        /// <summary>
        /// Only the BrowseBack command counts as a back navigation; every other click,
        /// including a null clickInfo, is a common one.
        /// </summary>
        internal static TriggerType GetTriggerType(ClickInfo clickInfo) => clickInfo is CommandInfo commandInfo && commandInfo.Command == NavigationCommands.BrowseBack ? TriggerType.BackNavigation : TriggerType.Common;
    }
}
