/*
 * Wraps one What's New button: it holds the feature, command kind, bound ICommand and primary
 * flag. On click it adds the WhatsNew group, the UserClicked action and the feature name to the
 * statistics event.
 */
namespace NorveVia.Ksde.UI.WhatsNew.ViewModel {
    using System.Windows.Input;
    using NorveVia.UI.Common.Statistic.UiEventStatistics;
    using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
    using NorveVia.UI.Core.Shared.Statistics;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.VpnFeatureV2)]
    public sealed class WhatsNewCommandViewModel : BaseViewModel, IUiEventModifierForClick {
        public WhatsNewCommandViewModel(WhatsNewFeature feature, WhatsNewCommand commandType, ICommand command,
            bool isPrimary = false) {
            Guard.ArgumentIsNotNull(command);
            Feature = feature;
            Type = commandType;
            Command = command;
            IsPrimary = isPrimary;
        }

        public WhatsNewFeature Feature { get; }

        public WhatsNewCommand Type { get; }

        public ICommand Command { get; }

        public bool IsPrimary { get; }

        /// <summary>
        /// Item is the enum name from ToString, for example "PrimaryFeature".
        /// </summary>
        void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder) => builder
            .SetGroup(EventGroup.WhatsNew)
            .SetAction(EventAction.UserClicked)
            .SetData(new WhatsNewOperationsData { Item = Feature.ToString() });
    }
}
