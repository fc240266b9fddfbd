/*
 * Drives the webcam control tile, whose enabled state is read from and written to a
 * WebcamControlManager obtained through a factory. The factory returns null when HIPS is
 * unavailable, and the tile then reads as disabled and ignores writes to IsEnabled. TileState is
 * NotAvailable when the feature is blocked, and otherwise Enabled or Disabled. ActivateCore
 * subscribes to the manager's settings changes and to the feature's state changes, and both lead
 * to one UI refresh. DeactivateCore unsubscribes and drops the cached manager, so the next access
 * rebuilds it.
 */
using System;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.Common.Help;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
	[UiEventStatistics(Send = Send.OnNavigationIfUserInteraction)]
	public sealed class PrivacyProtectionWebCamControlTileViewModel : PrivacyProtectionTileViewModelBase, IActivationAware
	{
		public const FeatureId TileFeatureId = FeatureId.WebCamControl;

		public const FeatureCardTileType TileType = FeatureCardTileType.WebCamControl;

		private readonly Func<WebcamControlManager> _webcamControlManagerFactory;

		/// <summary>
		/// Cache for the manager; it is filled on first access through the WebcamControlManager
		/// property and cleared on deactivation.
		/// </summary>
		private WebcamControlManager _webcamControlManager;

		public PrivacyProtectionWebCamControlTileViewModel(
			Func<WebcamControlManager> webcamControlManagerFactory,
			ViewNavigator viewLauncher,
			HipsAvailabilityChecker hipsAvailabilityChecker,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory,
			FeaturePromoModeSelector promoModeSelector,
			IProductFeaturesProvider productFeaturesProvider,
			IFeatureAvailableTiersProvider featureAvailableTiersProvider,
			PurchaseScenarioHolder purchaseScenarioHolder,
			Services.ProductUrlProvider urlProvider)
			: base(
				  PrivacyProtectionSectionKind.General,
				  FeatureId.WebCamControl,
				  FeatureCardTileType.WebCamControl,
				  tileVisibilityProviderFactory,
				  promoModeSelector,
				 productFeaturesProvider,
				 featureAvailableTiersProvider,
				 viewLauncher,
				 purchaseScenarioHolder,
				 urlProvider)
		{			
			Guard.ArgumentIsNotNull(webcamControlManagerFactory, nameof(webcamControlManagerFactory));
			Guard.ArgumentIsNotNull(hipsAvailabilityChecker, nameof(hipsAvailabilityChecker));

			// The HIPS check runs on each factory call, not once at construction, so a manager can
			// appear on a later access once HIPS becomes available.
			_webcamControlManagerFactory = () => hipsAvailabilityChecker.IsHipsAvailable ? webcamControlManagerFactory() : (WebcamControlManager)null;
		}

		/// <summary>
		/// Reads false when there is no manager. Setting a value writes it and applies it at once
		/// with ApplyChanges(true); without a manager the set is ignored.
		/// </summary>
		public override bool IsEnabled
		{
			get { return WebcamControlManager?.IsEnabled ?? false; }
			set
			{
				if (WebcamControlManager != null)
				{
					WebcamControlManager.IsEnabled = value;
					WebcamControlManager.ApplyChanges(true);
				}
			}
		}

		/// <summary>
		/// The primary button shows when the feature is neither enabled nor blocked, and always
		/// while in promo state, e.g. enabled and in promo still shows it.
		/// </summary>
		public override bool IsPrimaryButtonVisible => !(IsEnabled || IsBlocked) || IsInPromoState;

		public override string TileFooterContentTag => $"{TileName}_{TileState}";

		public override string HelpId => KisHelpIds.WebCam;

		public PrivacyProtectionWebCamControlTileState TileState => IsBlocked
			? PrivacyProtectionWebCamControlTileState.NotAvailable
			: IsEnabled ? PrivacyProtectionWebCamControlTileState.Enabled : PrivacyProtectionWebCamControlTileState.Disabled;

		/// <summary>
		/// The casts to object make this a reference comparison, so the IsInPromoState flag is
		/// added only for the primary button's own command instance.
		/// </summary>
		public override void ModifyCommandTechnicalId(CommandInfo command, NorveVia.UI.Common.Statistic.UiEventStatistics.TechnicalIdBuilder builder)
		{
			if ((object)command.Command == (object)PrimaryButtonCommand)
			{
				builder.AppendFlag("IsInPromoState", IsInPromoState);
			}
		}

		protected override string GetKbArticleId() => UrlProvider.WebCameraProtectionLink();

		protected override void ActivateCore()
		{
			base.ActivateCore();

			// Without a manager nothing is subscribed, so no refresh runs and the tile keeps its
			// default values.
			if (WebcamControlManager != null)
			{
				WebcamControlManager.SettingsChanged += OnSettingsChanged;
				WebcamControlManager.IsBulkApply = true;
				Feature.StateChanged += OnSettingsChanged;

				// Forces an initial refresh so the current settings are published without waiting
				// for the first event.
				OnSettingsChanged(this, EventArgs.Empty);
			}
		}

		protected override void DeactivateCore()
		{
			base.DeactivateCore();

			if (WebcamControlManager != null)
			{
				WebcamControlManager.SettingsChanged -= OnSettingsChanged;
				Feature.StateChanged -= OnSettingsChanged;

				// Clearing the cache makes the next activation call the factory again, which
				// repeats the HIPS check.
				_webcamControlManager = null;
			}
		}

		/// <summary>
		/// Raises the properties directly after enabling instead of waiting for the manager's
		/// SettingsChanged event to arrive.
		/// </summary>
		protected override void PrimaryButtonAction()
		{			
			RaiseComponentEnabledByInput();
			IsEnabled = true;

			RaisePropertyChanged(nameof(IsPrimaryButtonVisible));
			RaisePropertyChanged(nameof(IsEnabled));
			RaisePropertyChanged(nameof(TileFooterContentTag));
			RaisePropertyChanged(nameof(TileState));
		}

		protected override void ShowSettings()
		{
			ViewNavigator.ShowWebcamAndMicrophoneControlSettings();
		}

		/// <summary>
		/// Shared by both subscriptions; the refresh is posted through InUiAsync, so it runs after
		/// the event handler has returned.
		/// </summary>
		private void OnSettingsChanged(object sender, EventArgs e)
		{
			InUiAsync(() =>
				{
					Tracer.TraceInformation($"Webcam tile state changed: {TileState}, enabled: {IsEnabled}, primary button enabled: {IsPrimaryButtonVisible}");

					OnEnabledChanged();
					RaisePropertyChanged(nameof(IsPrimaryButtonVisible));
					RaisePropertyChanged(nameof(IsEnabled));
					RaisePropertyChanged(nameof(TileFooterContentTag));
					RaisePropertyChanged(nameof(TileState));
				});
		}

		/// <summary>
		/// A null result from the factory is not cached, so every access tries the factory again
		/// until a manager is returned.
		/// </summary>
		private WebcamControlManager WebcamControlManager => _webcamControlManager ?? (_webcamControlManager = _webcamControlManagerFactory());
	}
}
