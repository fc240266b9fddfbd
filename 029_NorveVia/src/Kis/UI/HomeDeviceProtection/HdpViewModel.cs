/*
 * Serves as the Prism navigation target for the home device protection page and forwards
 * navigation into and out of the page to HdpViewModelController. While the page is shown, it
 * listens to the controller's HdpEnabledChanged event. When protection becomes disabled, it sends
 * the user back to the protection tile through the view launcher.
 */
using System;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.HomeDeviceProtection
{
    [UiEventStatistics(
        StatisticsFeature = UiStatisticsFeature.HomeDeviceProtection,
        Send = Send.Auto)]
    public sealed class HdpViewModel : INavigationAware
    {
        public const string SelectedMeshIdParameter = @"selectedMeshId";
        public const string SpecificAdapterId = @"adapterId";

        private readonly IHomeDeviceProtectionViewLauncher _shdpViewLauncher;

        public HdpViewModel(HdpViewModelController controller, IHomeDeviceProtectionViewLauncher shdpViewLauncher)
        {
            Guard.ArgumentIsNotNull(controller, nameof(controller));
            Guard.ArgumentIsNotNull(shdpViewLauncher, nameof(shdpViewLauncher));

            Controller = controller;
            _shdpViewLauncher = shdpViewLauncher;
        }

        public HdpViewModelController Controller { get; }

        /// <summary>
        /// Returning true makes Prism reuse this instance for any navigation request to the view
        /// instead of creating a new one.
        /// </summary>
        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            Controller.NavigatedToHdpViewModel();
            // The handler is attached only while the page is shown; OnNavigatedFrom detaches it.
            Controller.HdpEnabledChanged += OnHdpEnabledChanged;
        }

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Teardown runs in the reverse order of OnNavigatedTo, so no enable change is handled
            // once leaving has begun.
            Controller.HdpEnabledChanged -= OnHdpEnabledChanged;
            Controller.NavigatedFromHdpViewModel();
        }

        private void OnHdpEnabledChanged(object? sender, EventArgs a)
        {
            // Only a switch to disabled triggers navigation; becoming enabled leaves the page as
            // it is.
            if (Controller.IsHdpEnabled == false)
            {
                _shdpViewLauncher.NavigateToHomeDeviceProtectionTile(null);
            }
        }
    }
}
