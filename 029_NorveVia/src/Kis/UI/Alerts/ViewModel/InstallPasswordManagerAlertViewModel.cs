/*
 * Builds the view model for an alert offering password manager integration, answering an
 * AskGuiAction request. Show-details navigates to the password manager integration page and
 * records result 256, skip records 1024, and learn-more opens a product-specific upgrade link. The
 * product type passed to the constructor decides both whether learn-more is enabled and which link
 * LearnMore opens, so those two places must stay in step. The more-info command comes ready-made
 * from InformationCommandFactory.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class InstallPasswordManagerAlertViewModel : BaseAlertViewModel
    {
        private readonly ProductUrlProvider _productUrlProvider;
        /// <summary>
        /// Assigned only in the constructor, then read later by the learn-more predicate and by
        /// LearnMore when a command runs.
        /// </summary>
        private ProductType _productType;

        public InstallPasswordManagerAlertViewModel(
            IParameterizedAlertContext<AskGuiAction> parameterizedAlertContext,
            ViewNavigator viewNavigator,
            ProductUrlProvider productUrlProvider,
            InformationCommandFactory informationCommandFactory,
            ProductType productType)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(informationCommandFactory);

            _productUrlProvider = productUrlProvider;
            _productType = productType;

            // Captured by the command lambdas, so results are written to this request only when a
            // command actually runs.
            var askAction = parameterizedAlertContext.RequestParameter;

            ShowDetailsCommand = new AlertCommand(parameterizedAlertContext,
                () =>
                {
                    // Navigation to the integration page happens before result 256 is written, and
                    // both steps run inside the same alert command action.
                    viewNavigator.ShowPasswordManagerIntegrationPage(EmptyPurchaseScenario.Instance);
                    askAction.Result = 256;
                });
            SkipCommand = new AlertCommand(parameterizedAlertContext, () => askAction.Result = 1024);
            // The predicate enables the command only for Zennonix, the only case LearnMore handles.
            // Widening it without adding a matching case there makes LearnMore throw.
            LearnMoreCommand = new NavigateExternalCommand(LearnMore, () =>
                _productType.IsZennonix());
            ShowMoreInfoCommand = informationCommandFactory.GetHelpInstallPasswordManagerAlertLinkCommand();
        }

        public ICommand ShowDetailsCommand { get; private set; }

        public ICommand ShowMoreInfoCommand { get; private set; }

        public ICommand SkipCommand { get; private set; }

        public ICommand LearnMoreCommand { get; private set; }

        /// <summary>
        /// Opens the Zennonix upgrade admin link from the URL provider. The browser launch is
        /// started asynchronously and is not awaited here.
        /// </summary>
        private void LearnMore()
        {
            switch (_productType)
            {
                // ZALSALIO for SOS
                case var productType when productType.IsZennonix():
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.ZalsalioIntegrationZennonixUpgradeAdminLink());
                    break;

                // Any product other than Zennonix ends here with UnexpectedValueException.
                default:
                    throw new UnexpectedValueException(_productType);
            }
        }
    }
}
