/*
 * Exposes the features, a close command and the navigation source to the What's New view. It
 * tracks the current slide and sends a ShowSlide statistics event through the factory and sender
 * on each change of page.
 */
namespace NorveVia.Ksde.UI.WhatsNew.ViewModel {
    using System.Collections.ObjectModel;
    using NorveVia.UI.Common.Statistic.UiEventStatistics;
    using NorveVia.UI.Core.Shared.Statistics;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
    using Service;
    using System.Windows.Input;
    using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.VpnFeatureV2)]
    public sealed class WhatsNewViewModel : BaseViewModel {
        /// <summary>
        /// Zero-based index of the visible slide; it starts at 0.
        /// </summary>
        private int _currentPageIndex;
        private readonly KsdeUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        public WhatsNewViewModel(
            WhatsNewNavigationController whatsNewNavigationController,
            WhatsNewContentProvider whatsNewContentProvider,
            KsdeUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender) {
            Guard.ArgumentIsNotNull(whatsNewNavigationController);
            Guard.ArgumentIsNotNull(whatsNewContentProvider);
            Guard.ArgumentIsNotNull(uiEventFactory);
            Guard.ArgumentIsNotNull(uiEventSender);

            _uiEventFactory = uiEventFactory;
            _uiEventSender = uiEventSender;

            // Copies the provider's features; the provider's list holds one feature.
            Features = new ObservableCollection<WhatsNewFeatureViewModel>(whatsNewContentProvider.Features);
            // Captured once at construction, so later navigations do not update it.
            LastNavigationSource = whatsNewNavigationController.LastNavigationSource;
            CloseWhatsNew = new DelegateCommand(whatsNewNavigationController.CloseWhatsNew);
        }

        public ObservableCollection<WhatsNewFeatureViewModel> Features { get; }

        public ICommand CloseWhatsNew { get; }

        public WhatsNewNavigationSource LastNavigationSource { get; }

        public int CurrentPageIndex
        {
            get => _currentPageIndex;
            set {
                if (_currentPageIndex != value) {
                    // The slide number is reported one-based: moving from 0 to 2 sends "3".
                    // Setting the same value sends nothing.
                    var @event = _uiEventFactory.CreateWhatsNewOperationEvent(EventAction.ShowSlide, this, (value + 1).ToString());

                    // The event is sent before the field changes and before listeners are
                    // notified.
                    _uiEventSender.Send(@event);

                    _currentPageIndex = value;
                    RaisePropertyChanged(nameof(CurrentPageIndex));
                }
            }
        }

        public override string ToString() {
            // For example, one feature on the second slide gives "[Features=1;Page=1]".
            return $"[Features={Features.Count};Page={CurrentPageIndex}]";
        }
    }
}
