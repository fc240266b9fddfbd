/*
 * Builds the view model for an alert tied to a website domain taken from the request. Disallow
 * writes 0 into the request's result. Allow Always adds the domain to the Wi-Fi protection website
 * skip list and then writes 1. The two link commands open a public risks page in the default
 * browser and a help link built by the factory.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public class WiFiClearPasswordAlertViewModel : BaseAlertViewModel
    {
        public WiFiClearPasswordAlertViewModel(IParameterizedAlertContext<PrDenyPasswordTransferAskAction> parameterizedAlertContext, ITaskSettingsConfiguration taskSettingsConfiguration, ISettingsManager settingsManager, ProductUrlProvider productUrlProvider, InformationCommandFactory informationCommandFactory)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext);
            Guard.ArgumentIsNotNull(taskSettingsConfiguration);
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(informationCommandFactory);
            WebAddress = parameterizedAlertContext.RequestParameter.domain;
            // The risks link is fetched from the URL provider on each click, not when the view
            // model is built.
            ShowMoreLinkCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.WifiRisksPublicLink()));
            DisallowCommand = new AlertCommand(parameterizedAlertContext, () => parameterizedAlertContext.RequestParameter.result = 0U);
            AllowAllwaysCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                // WebAddress was set from the request's domain above. The skip list is updated
                // before the result is written.
                settingsManager.WiFiProtectionSettings.AddToWebsiteSkipList(WebAddress);
                parameterizedAlertContext.RequestParameter.result = 1U;
            });
            // The help command comes straight from the factory; unlike the others, it does not
            // touch the request parameter.
            ShowMoreInfoCommand = informationCommandFactory.GetHelpWiFiClearPasswordAlertLinkCommand();
        }

        public string WebAddress { get; private set; }

        public ICommand ShowMoreLinkCommand { get; private set; }

        public ICommand DisallowCommand { get; private set; }

        public ICommand AllowAllwaysCommand { get; private set; }
        public ICommand ShowMoreInfoCommand { get; }
    }
}
