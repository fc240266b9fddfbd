/*
 * Builds UiEvent objects for the common UI statistics cases: a window being shown, a window being
 * closed and a mouse click. Each public method gets a UiEventBuilder from the delegate passed to
 * the constructor and chains setters onto it. It then assigns the chain to a UiEvent variable,
 * which calls the builder's implicit conversion, and that is when modifiers run and the event data
 * is filled. Derived classes can reach the same delegate through CreateUiEventBuilder to build
 * other kinds of event.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public abstract class BaseUiEventFactory
    {
        /// <summary>
        /// Takes group, action and data and returns the builder for one event; every event made by
        /// this class gets its builder from this delegate.
        /// </summary>
        private readonly Func<EventGroup, EventAction, UiStatisticsData, UiEventBuilder> _uiEventBuilder;

        protected BaseUiEventFactory(Func<EventGroup, EventAction, UiStatisticsData, UiEventBuilder> uiEventBuilder)
        {
            _uiEventBuilder = Guard.EnsureArgumentIsNotNull(uiEventBuilder);
        }

        [NotNull]
        public UiEvent CreateWindowShownEvent([NotNull] object viewModel,
            EventAction action = EventAction.None,
            EventGroup groupType = EventGroup.Navigation,
            UiStatisticsFeature feature = UiStatisticsFeature.None,
            Action<TechnicalIdBuilder> configureTechIdBuilder = null,
            Guid contentId = default)
        {
            // A window-shown event created without explicit data always carries
            // ProductWindowShownData; callers who need another data type use the overload below.
            var uiStaticticsData = new ProductWindowShownData { ContentID = contentId };
            return CreateWindowShownEvent(viewModel, uiStaticticsData, action, groupType, feature, configureTechIdBuilder);
        }

        [NotNull]
        public UiEvent CreateWindowShownEvent(
            [NotNull] object viewModel,
            [NotNull] UiStatisticsData data,
            EventAction action = EventAction.None,
            EventGroup groupType = EventGroup.Navigation,
            UiStatisticsFeature feature = UiStatisticsFeature.None,
            Action<TechnicalIdBuilder> configureTechIdBuilder = null)
        {
            Guard.ArgumentIsNotNull(viewModel);
            Guard.ArgumentIsNotNull(data);

            // Assigning the chain to a UiEvent triggers the builder's conversion. With the default
            // action None the builder treats the event as navigation, so the view model's
            // shown-event modifiers run.
            UiEvent uiEvent = CreateUiEventBuilder(groupType, action, data)
                .SetFeature(feature)
                .SetViewModel(viewModel)
                .ConfigureTechIdBuilder(configureTechIdBuilder);
            return uiEvent;
        }

        [NotNull]
        public UiEvent CreateWindowClosedEvent(UiStatisticsFeature feature)
        {
            // No view model or click info is set here, so the builder computes the technical id
            // from a null view model, which CreateViewModelTechnicalId accepts by skipping the
            // view-model part. Close is not a navigation action, so no view-model modifiers run.
            var data = new UiStatisticsDataWithScenario { Scenario = "funnel" };

            UiEvent uiEvent = CreateUiEventBuilder(EventGroup.Navigation, EventAction.Close, data)
                .SetFeature(feature);
            return uiEvent;
        }

        [NotNull]
        public UiEvent CreateClickEvent([NotNull] Core.Statistic.ClickInfo clickInfo,
            UiStatisticsFeature feature = UiStatisticsFeature.None)
        {
            // WindowElementActionData is the data type on which the builder fills
            // WindowBusinessIdentifier from the clicked view model's technical id.
            return CreateClickEvent(clickInfo, new WindowElementActionData(), feature);
        }

        [NotNull]
        public UiEvent CreateClickEvent([NotNull] Core.Statistic.ClickInfo clickInfo, [NotNull] UiStatisticsData data,
            UiStatisticsFeature feature = UiStatisticsFeature.None)
        {
            Guard.ArgumentIsNotNull(clickInfo);

            // Every click uses MouseLeftDown. The Click group sends the builder into its
            // click-modifier branch, and SetClickInfo makes the technical id come from the command
            // rather than the view model.
            UiEvent uiEvent = CreateUiEventBuilder(EventGroup.Click, EventAction.MouseLeftDown, data)
                .SetFeature(feature)
                .SetClickInfo(clickInfo);
            return uiEvent;
        }

        [NotNull]
        protected UiEventBuilder CreateUiEventBuilder(EventGroup eventGroup, EventAction action, UiStatisticsData data)
        {
            return _uiEventBuilder(eventGroup, action, data);
        }
    }
}
