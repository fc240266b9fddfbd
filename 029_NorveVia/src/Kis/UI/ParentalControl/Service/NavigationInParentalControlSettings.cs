/*
 * Switches the view shown in the parental control settings panel region and reports each switch to
 * navigation event listeners. Navigate checks the type on the caller's thread, then queues both
 * steps on the UI thread, so it returns before navigation happens.
 */
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation.Autotests;
using Prism.Regions;
using System;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public sealed class NavigationInParentalControlSettings
    {
        private const string SettingsPanelRegionName = "ParentalControlSettingsPanel";

        private readonly IRegionManager _regionManager;
        private readonly PrismViewNavigationEvents _viewNavigationEvents;

        public NavigationInParentalControlSettings(IRegionManager regionManager, PrismViewNavigationEvents viewNavigationEvents)
        {
            _regionManager = Guard.EnsureArgumentIsNotNull(regionManager);
            _viewNavigationEvents = Guard.EnsureArgumentIsNotNull(viewNavigationEvents);
        }

        public void Navigate(Type viewType)
        {
            Guard.ArgumentIsNotNull(viewType);

            Executers.InUiAsync(() =>
            {
                _regionManager.Regions[SettingsPanelRegionName].SmartNavigate(viewType);
                // Runs after SmartNavigate, so if navigating throws, listeners are not told about
                // the view.
                _viewNavigationEvents.NotifyNavigatedToView(_regionManager, SettingsPanelRegionName, viewType.GetWrappedViewFullName());
            });
        }
    }
}
