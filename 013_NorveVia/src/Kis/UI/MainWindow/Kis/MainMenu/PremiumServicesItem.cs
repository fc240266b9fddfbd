/*
 * Main-menu entry for premium services whose visibility follows the availability provider. The
 * constructor reads availability once. Activate subscribes to AvailabilityChanged, reads again and
 * sets IsVisible from HasAnyFeatures, and each change event repeats both steps on the UI thread.
 * Deactivate removes the handler.
 */
using System;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;


namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu
{
	public sealed class PremiumServicesItem : NavigationItemBase
	{
		private static readonly ComponentTracer Tracer = ComponentTracer.Get("MainWindow");
		private PremiumFeatures _premiumFeatures;
		private readonly PremiumFeaturesAvailabilityProvider _premiumFeaturesAvailabilityProvider;

		public PremiumServicesItem(MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
			PremiumFeaturesAvailabilityProvider premiumServicesAvailabilityProvider,
			IShellMainWindowNavigationController viewNavigator, IRegionManager regionManager) :
			base(mainWindowNavigationBlocking, viewNavigator, regionManager)
		{
			Guard.ArgumentIsNotNull(premiumServicesAvailabilityProvider, nameof(premiumServicesAvailabilityProvider));

			_premiumFeaturesAvailabilityProvider = premiumServicesAvailabilityProvider;

			// Only PremiumFeatures is set here; IsVisible is not updated until Activate or a
			// change event runs.
			UpdatePremiumServicesAvailability();
		}

		public PremiumFeatures PremiumFeatures
		{
			get => _premiumFeatures;
			private set
			{
				// Assigning an equal value raises no notifications, so an unchanged availability
				// refresh leaves bindings alone.
				if (_premiumFeatures == value)
					return;

				_premiumFeatures = value;
				RaisePropertyChanged();
				// HasPremiumSupportOnly is derived from PremiumFeatures, so its notification has
				// to be raised by hand whenever PremiumFeatures changes.
				RaisePropertyChanged(nameof(HasPremiumSupportOnly));
			}
		}

		public bool HasPremiumSupportOnly => PremiumFeatures.HasPremiumSupportOnly;

		public override void Activate()
		{
			base.Activate();

			_premiumFeaturesAvailabilityProvider.AvailabilityChanged += OnPremiumServicesAvailabilityChanged;
			// Reading again on activation picks up changes made while the item was inactive and
			// unsubscribed.
			UpdatePremiumServicesAvailability();
			UpdateVisibility();
		}

		public override void Deactivate()
		{
			base.Deactivate();

			_premiumFeaturesAvailabilityProvider.AvailabilityChanged -= OnPremiumServicesAvailabilityChanged;
		}

		protected override void Navigate(IShellMainWindowNavigationController viewNavigator) => viewNavigator.ShowPremiumServices();

		/// <summary>
		/// Both updates run through Executers.InUiAsync because they raise property changes,
		/// whatever thread the event arrives on.
		/// </summary>
		private void OnPremiumServicesAvailabilityChanged(object a, EventArgs __) =>
			Executers.InUiAsync(
				() =>
				{
					UpdatePremiumServicesAvailability();
					UpdateVisibility();
				});

		private void UpdatePremiumServicesAvailability() => PremiumFeatures = _premiumFeaturesAvailabilityProvider.GetAvailability();

		private void UpdateVisibility()
		{
			// An item with no premium features is hidden; any feature shows it.
			var shouldBeVisible = PremiumFeatures.HasAnyFeatures;
			Tracer.TraceInformation($"Update visibility for {nameof(PremiumServicesItem)} from {IsVisible} to {shouldBeVisible}");
			IsVisible = shouldBeVisible;
		}
	}
}
