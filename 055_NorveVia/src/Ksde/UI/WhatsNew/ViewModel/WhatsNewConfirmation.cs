/*
 * Confirmation object that carries the WhatsNewViewModel to the view. When the window is shown it
 * sets the WhatsNew group and the view model on the statistics event.
 */
namespace NorveVia.Ksde.UI.WhatsNew.ViewModel {
    using NorveVia.UI.Core.Shared.Statistics;
    using NorveVia.UI.Common.Statistic.UiEventStatistics;
    using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.UiKit.Interactivity;
    using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.VpnFeatureV2)]
    public sealed class WhatsNewConfirmation : ConfirmationObject, IUiEventModifierForShown {
        public WhatsNewConfirmation(WhatsNewViewModel viewModel) {
            Guard.ArgumentIsNotNull(viewModel);
            ViewModel = viewModel;
        }

        public WhatsNewViewModel ViewModel { get; }

        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder) => builder
            .SetGroup(EventGroup.WhatsNew)
            .SetViewModel(ViewModel)
            .SetData(new WhatsNewOperationsData { Item = ViewModel.LastNavigationSource.ToString() });
    }
}
