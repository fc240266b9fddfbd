using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.WiFiAnalyzer.HowToUse.ViewModel
{
    /// <summary>
    /// The Wi-Fi analyzer's how-to walkthrough: the slide shown now (each slide the user turns to
    /// is sent as a Wi-Fi analyzer click event) and the link to the analyzer's help page.
    /// </summary>
    public sealed class HowToUseWifiAnalyzerInteraction : InteractionObject
    {
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private HowToUseSlides _currentSlide;

        public HowToUseWifiAnalyzerInteraction(
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            ProductUrlProvider productUrlProvider)
        {
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

            // The help URL is requested anew each time the command runs.
            OpenHelpCommand = new NavigateExternalCommand(() =>
                WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.WiFiAnalyserHelpDialogDetails()));
        }

        public HowToUseSlides CurrentSlide
        {
            get => _currentSlide;
            set
            {
                if (_currentSlide == value)
                {
                    return;
                }

                _currentSlide = value;
                RaisePropertyChanged(nameof(CurrentSlide));
                _uiEventSender.Send(_uiEventFactory.CreateWifiAnalyzerClickEvent(this, value));
            }
        }

        public ICommand OpenHelpCommand { get; }
    }
}
