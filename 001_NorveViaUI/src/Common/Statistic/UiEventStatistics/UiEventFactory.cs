using System;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// The events every product's factory makes on top of the window and click events of
    /// <see cref="BaseUiEventFactory"/>.
    /// </summary>
    public abstract class UiEventFactory : BaseUiEventFactory
    {
        protected UiEventFactory(Func<EventGroup, EventAction, UiStatisticsData, UiEventBuilder> uiEventBuilder)
            : base(uiEventBuilder)
        {
        }

        /// <summary>
        /// An IPM link opened from the view model's content. Only a view model that describes its
        /// IPM actions (<see cref="IIpmActionEventModifier"/>) gives an event: it sets the group,
        /// action and data; for any other view model the result is null and nothing is sent.
        /// </summary>
        public UiEvent CreateIpmActionEvent(string ipmAction, object viewModel, Action<TechnicalIdBuilder> configureTechIdBuilder = null)
        {
            Guard.ArgumentIsNotNull(ipmAction);
            Guard.ArgumentIsNotNull(viewModel);

            if (viewModel is not IIpmActionEventModifier)
            {
                return null;
            }

            UiEvent uiEvent = CreateUiEventBuilder(EventGroup.URL, EventAction.IpmAction, new UiStatisticsIpmData())
                .SetViewModel(viewModel)
                .SetIpmAction(ipmAction)
                .ConfigureTechIdBuilder(configureTechIdBuilder);
            return uiEvent;
        }
    }
}
