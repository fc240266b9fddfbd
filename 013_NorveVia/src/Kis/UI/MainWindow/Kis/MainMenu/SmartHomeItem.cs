/*
 * Main-menu entry for the smart home view, whose visibility follows an availability provider.
 * Activate subscribes to the provider's change event and sets IsVisible from its current value,
 * and later changes are applied through the UI executor. The Navigate override opens the smart
 * home view through the controller passed to it.
 */
namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu
{
    using System;
    using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.SmartHome.Services;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Threading.Executing;
    using Prism.Regions;

    public sealed class SmartHomeItem : NavigationItemBase
    {
        private readonly SmartHomeAvailabilityProvider _smartHomeAvailabilityProvider;

        private static ComponentTracer Tracer { get; } = ComponentTracer.Get("MainWindow");

        public SmartHomeItem(
            MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
            SmartHomeAvailabilityProvider smartHomeAvailabilityProvider,
            IShellMainWindowNavigationController viewNavigator,
            IRegionManager regionManager)
            :base(
                 mainWindowNavigationBlocking,
                 viewNavigator,
                 regionManager)
        {
            Guard.ArgumentIsNotNull(smartHomeAvailabilityProvider);

            _smartHomeAvailabilityProvider = smartHomeAvailabilityProvider;
        }

        public override void Activate()
        {
            // The base runs first, then the handler is attached and visibility is set immediately
            // rather than waiting for the first event.
            base.Activate();

            _smartHomeAvailabilityProvider.AvailabilityChanged += OnSmartHomeAvailabilityChanged;

            UpdateVisibility();
        }

        public override void Deactivate()
        {
            base.Deactivate();

            // Only the availability handler is removed, so IsVisible keeps its last value.
            _smartHomeAvailabilityProvider.AvailabilityChanged -= OnSmartHomeAvailabilityChanged;
        }

        private void OnSmartHomeAvailabilityChanged(object sender, EventArgs __)
        {
            // IsVisible is set through the UI executor rather than on the thread that raised the
            // event.
            Executers.InUiAsync(() => UpdateVisibility());
        }

        private void UpdateVisibility()
        {
            var isShown = _smartHomeAvailabilityProvider.IsAvailable;

            // Logs before the assignment, so the message shows the old and new values.
            Tracer.TraceInformation($"Update visibility for {nameof(SmartHomeItem)} from {IsVisible} to {isShown}");

            IsVisible = isShown;
        }

        protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
        {
            viewNavigator.ShowSmartHome(EmptyPurchaseScenario.Instance);
        }
    }
}
