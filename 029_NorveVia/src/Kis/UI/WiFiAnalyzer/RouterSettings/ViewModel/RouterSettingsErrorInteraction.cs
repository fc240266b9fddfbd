/*
 * An interaction object exposing one command that opens the Wi-Fi analyzer help page through the
 * URL service.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.WiFiAnalyzer.RouterSettings.ViewModel
{
    [UiEventStatistics]
    public sealed class RouterSettingsErrorInteraction : InteractionObject
    {
        public RouterSettingsErrorInteraction(
            ProductUrlProvider productUrlProvider,
            IOpenUrlService openUrlService)
        {
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

            // The help URL is looked up each time the command runs, not at construction, so it
            // reflects the provider's current answer.
            OpenHelpCommand = new NavigateExternalCommand(() =>
            {
                var url = productUrlProvider.WiFiAnalyserHelpDialogDetails();
                openUrlService.TryOpenUrl(url);
            });
        }

        public ICommand OpenHelpCommand { get; }
    }
}
