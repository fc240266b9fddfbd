using System;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    /// <summary>
    /// Actions that open a page or window of the product. Other ids return null so the next
    /// provider is tried.
    /// </summary>
    public sealed class ProductNavigationCommandProvider : ICommandsProvider
    {
        private readonly ViewNavigator _viewNavigator;

        public ProductNavigationCommandProvider(ViewNavigator viewNavigator)
        {
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        }

        public Action GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
        {
            isWebBrowserAction = false;
            switch (actionId)
            {
                case ActionId.ShowUpdaterSettings:
                case ActionId.UpdaterSettings:
                    return () => _viewNavigator.ShowUpdaterSettings();
                case ActionId.ShowSupportPage:
                    return () => _viewNavigator.ShowSupport();
                case ActionId.ShowPasswordSettings:
                    return () => _viewNavigator.ShowPasswordSettingsOnInterfaceSettings();
                case ActionId.ShowPrivacyCleaner:
                    return () => _viewNavigator.ShowPrivacyCleaner();
                case ActionId.ShowThirdPartyUpdates:
                    return () => _viewNavigator.ShowThirdPartyUpdates();
                // Reading: the weak settings list holds every group.
                case ActionId.ShowWeakSettingsGroup:
                    return () => _viewNavigator.ShowWeakSettingsList();
                // Reading: the account check is the compromised-accounts check.
                case ActionId.ShowAccountCheck:
                    return () => _viewNavigator.ShowCompromisedAccountsWelcomePage();
                case ActionId.ShowNewMyDaldario:
                    return () => _viewNavigator.ShowAcceptAgreement(AgreementType.MyDaldario);
                case ActionId.ShowNewMyDaldarioFeatures:
                    return () => _viewNavigator.ShowAcceptAgreement(AgreementType.MyDaldarioFeatures);
                default:
                    return null;
            }
        }
    }
}
