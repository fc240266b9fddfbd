/*
 * Drives the VPN tile of the privacy protection section from two sources: the facade service,
 * which supplies connection state and traffic figures, and an integration view model, which says
 * whether the VPN is installed. TileState combines both into NotInstalled, Installed or Launched,
 * and FooterState and the traffic properties build on that result. ActivateCore subscribes to
 * connection-state events and to the integration view model's PropertyChanged, and both lead to
 * RaisePropertiesChanged. That method reloads traffic info first and then re-raises every
 * dependent property. DeactivateCore removes the same handlers, so Activate and Deactivate calls
 * must come in pairs.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common.Help;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.ViewNavigation.Product;
using NorveVia.Kis.UI.Vpn;
using NorveVia.Kis.UI.Vpn.Services;
using NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using Optional = NorveVia.UI.Framework.Eka.Optional;
using OptionExtensions = NorveVia.UI.Framework.Eka.Extensions.Optional.OptionExtensions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Utils;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
	[UiEventStatistics(Send = Send.OnNavigationIfUserInteraction)]
	public sealed class PrivacyProtectionVpnTileViewModel : PrivacyProtectionTileViewModelBase, IActivationAware
	{
		/// <summary>
		/// Public copies of the help id, feature id and tile type; the constructor passes the same
		/// feature id and tile type to the base as literals.
		/// </summary>
		public const string HelpIdValue = "PrivacyProtectionVpn";

		public const FeatureId TileFeatureId = FeatureId.VpnIntegration;

		public const FeatureCardTileType TileType = FeatureCardTileType.Vpn; 

		/// <summary>
		/// Pairs the facade factory with a check of Feature.IsAvailable; every use goes through
		/// ToOption, so callers must handle the case where no service is present.
		/// </summary>
		private readonly OptionalService<KsdeFacadeService> _ksdeFacadeService;

		private readonly OptionalService<Platform.NativeInterop.Eka.Ksde.IKsdeUiNavigator> _ksdeUiControl;

		/// <summary>
		/// Empty until UpdateTrafficInfo first runs, so every traffic property reports its no-info
		/// values before activation.
		/// </summary>
		private Optional.Option<RemainingTrafficInfo> _traficInfo = Optional.Option<RemainingTrafficInfo>.None;

		public PrivacyProtectionVpnTileViewModel(
			Func<KsdeFacadeService> ksdeFacadeServiceFactory,
			Func<VpnIntegrationViewModel> vpnIntegrationViewModelFactory,
			Func<Platform.NativeInterop.Eka.Ksde.IKsdeUiNavigator> ksdeUiControlFactory,
			ViewNavigator viewNavigator,
			Services.ProductUrlProvider productUrlProvider,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory,
			FeaturePromoModeSelector promoModeSelector,
			IProductFeaturesProvider productFeaturesProvider,
			IFeatureAvailableTiersProvider featureAvailableTiersProvider,
			PurchaseScenarioHolder purchaseScenarioHolder,
			Services.ProductUrlProvider urlProvider)
			: base(
				  PrivacyProtectionSectionKind.General,
				  FeatureId.VpnIntegration,
				  FeatureCardTileType.Vpn,
				  tileVisibilityProviderFactory,
				  promoModeSelector,
				 productFeaturesProvider,
				 featureAvailableTiersProvider,
				 viewNavigator,
				 purchaseScenarioHolder,
				 urlProvider)
		{
			Guard.ArgumentIsNotNull(vpnIntegrationViewModelFactory, nameof(vpnIntegrationViewModelFactory));
			Guard.ArgumentIsNotNull(ksdeUiControlFactory, nameof(ksdeUiControlFactory));
			Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

			_ksdeFacadeService = new OptionalService<KsdeFacadeService>(
				() => Feature.IsAvailable,
				ksdeFacadeServiceFactory);

			_ksdeUiControl = new OptionalService<Platform.NativeInterop.Eka.Ksde.IKsdeUiNavigator>(
				() => Feature.IsAvailable,
				ksdeUiControlFactory);						

			// When the feature is unavailable at construction, VpnIntegrationViewModel stays null
			// for the object's whole life, which is why every later use checks it for null.
			if (Feature.IsAvailable)

			{
				VpnIntegrationViewModel = vpnIntegrationViewModelFactory();
			}

			// Each of these commands opens a product link in the default browser; the link is read
			// from the provider when the command runs, not when it is created.
			ManualInstallCommand = new NavigateExternalCommand(
					() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.VpnDownloadLink()));

			OtherProductsCommand = new NavigateExternalCommand(
				() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.VpnIntegrationLink()));
		}

		/// <summary>
		/// Re-declares the base command only so that the statistics attribute naming TileState can
		/// be attached to it; the value is unchanged.
		/// </summary>
		[UiEventEnumProperty("TileState")]
		public new ICommand PrimaryButtonCommand => base.PrimaryButtonCommand;

		public DelegateCommand ManualInstallCommand { get; }

		public DelegateCommand OtherProductsCommand { get; }

		/// <summary>
		/// The chain keeps the facade service only if one exists and the integration view model's
		/// current state is a VpnInstalledViewModelBase. It then takes that service's
		/// ConnectionState option and lifts its Status to a nullable value. A null at any step
		/// gives NotInstalled, Connected gives Launched, and any other status gives Installed, so
		/// an installed but disconnected VPN shows as Installed.
		/// </summary>
		public PrivacyProtectionVpnTileState TileState =>
			OptionExtensions.LiftToNullable(
				OptionExtensions.Chain(
					OptionExtensions.If(Optional.Option.FromReference(_ksdeFacadeService.ToOption().Unwrap()), _ => VpnIntegrationViewModel?.CurrentStateViewModel is VpnInstalledViewModelBase),
					ksdeService => ksdeService.ConnectionState),
				connectionState => connectionState.Status) is { } currentState
					? currentState == ConnectionState.Connected
						? PrivacyProtectionVpnTileState.Launched
						: PrivacyProtectionVpnTileState.Installed
					: PrivacyProtectionVpnTileState.NotInstalled;

		/// <summary>
		/// Default unless Launched. Without traffic info the footer stays Launched. LimitReached
		/// only when info exists, the limit is non-zero, and spent &gt;= limit.
		/// </summary>
		public PrivacyProtectionVpnTileFooterState FooterState => TileState == PrivacyProtectionVpnTileState.Launched
			? TrafficInfoAvailable ? TrafficSpent < TrafficLimit || IsTrafficUnlimited ? PrivacyProtectionVpnTileFooterState.Launched : PrivacyProtectionVpnTileFooterState.LimitReached : PrivacyProtectionVpnTileFooterState.Launched
			: PrivacyProtectionVpnTileFooterState.Default;

		public VpnIntegrationViewModel VpnIntegrationViewModel { get; }

		public bool TrafficInfoAvailable => _traficInfo.HasValue;

		/// <summary>
		/// Spent is the limit minus the remaining bytes, e.g. a limit of 500 with 200 remaining
		/// gives 300. With no info, both TrafficSpent and TrafficLimit read 0.
		/// </summary>
		public ulong TrafficSpent => TrafficInfoAvailable
			? _traficInfo.Value.TrafficLimitBytes - _traficInfo.Value.TrafficRemainBytes
			: 0;

		public ulong TrafficLimit => TrafficInfoAvailable
			? _traficInfo.Value.TrafficLimitBytes
			: 0;

		/// <summary>
		/// A zero limit means unlimited only when info exists, so the zero that TrafficLimit
		/// reports without info is not treated as unlimited.
		/// </summary>
		public bool IsTrafficUnlimited => TrafficInfoAvailable
			&& TrafficLimit == 0;

		/// <summary>
		/// The half-way test uses integer division, e.g. a limit of 1001 gives 500, so LessThanHalfRemains
		/// starts at 501 spent.
		/// </summary>
		public PrivacyProtectionVpnTileTrafficState TrafficState =>
			IsTrafficUnlimited
				? PrivacyProtectionVpnTileTrafficState.Unlimited
				: TrafficSpent >= TrafficLimit
					? PrivacyProtectionVpnTileTrafficState.Over
					: TrafficSpent > TrafficLimit / 2
						? PrivacyProtectionVpnTileTrafficState.LessThanHalfRemains
						: PrivacyProtectionVpnTileTrafficState.MoreThanHalfRemains;

		/// <summary>
		/// The settings entry appears in both installed states and is hidden only for NotInstalled.
		/// </summary>
		public bool IsSettingsVisible => TileState.In(PrivacyProtectionVpnTileState.Installed, PrivacyProtectionVpnTileState.Launched);

		/// <summary>
		/// The visual tags join TileName with the current state name; only the footer tag uses
		/// FooterState in place of TileState.
		/// </summary>
		public override string TileIconTag => $"{TileName}_{TileState}";

		public override string TileContentTag => $"{TileName}_{TileState}";

		public override string TilePrimaryButtonContentTag => $"{TileName}_{TileState}";

		public override string TileFooterContentTag => $"{TileName}_{FooterState}";
		
		public override string TileSubtitleTag => $"{TileName}_{TileState}";
		
		public override string HelpId => HelpIdValue;

		protected override string GetKbArticleId() => UrlProvider.VpnLearnMoreLink();

		/// <summary>
		/// Handlers are attached before the integration view model is activated, and a refresh is
		/// forced at the end so that the state and traffic present at activation are published even
		/// if no event follows.
		/// </summary>
		protected override void ActivateCore()
		{
			base.ActivateCore();

			_ksdeFacadeService.ToOption().Do(ksdeService => ksdeService.VpnConnectionStateChanged += OnVpnConnectionStateChanged);
			if (VpnIntegrationViewModel != null)
			{
				VpnIntegrationViewModel.PropertyChanged += OnVpnIntegrationStateChanged;
				VpnIntegrationViewModel.Activate();
				OnVpnIntegrationStateChanged(this, new PropertyChangedEventArgs(string.Empty));
			}
		}

		/// <summary>
		/// Detaches the handlers that ActivateCore attached; the integration view model is
		/// deactivated before its PropertyChanged handler is removed.
		/// </summary>
		protected override void DeactivateCore()
		{
			base.DeactivateCore();

			_ksdeFacadeService.ToOption().Do(ksdeService => ksdeService.VpnConnectionStateChanged -= OnVpnConnectionStateChanged);
			if (VpnIntegrationViewModel != null)
			{
				VpnIntegrationViewModel.Deactivate();
				VpnIntegrationViewModel.PropertyChanged -= OnVpnIntegrationStateChanged;
			}
		}

		/// <summary>
		/// A tile that is not installed navigates to the VPN view with an empty purchase scenario.
		/// Any other state hands the click to the integration view model, and if that model is null
		/// the call is only traced.
		/// </summary>
		protected override void PrimaryButtonAction()
		{
			if (TileState == PrivacyProtectionVpnTileState.NotInstalled)
			{
				ViewNavigator.ShowVpn(EmptyPurchaseScenario.Instance);
			}
			else if (VpnIntegrationViewModel != null)
			{
				VpnIntegrationViewModel.PrimaryButtonAction();
			}
			else
			{
				Tracer.TraceInformation($"Unexpected {nameof(PrimaryButtonAction)} call for {TileState} state when {nameof(VpnIntegrationViewModel)} is not available");
			}
		}

		/// <summary>
		/// Opens the settings window through the navigator when one can be obtained; otherwise the
		/// call is only traced.
		/// </summary>
		protected override void ShowSettings()
		{
			_ksdeUiControl.ToOption().Do(ksdeUiControl => ksdeUiControl.ShowSettingsWindow()).Otherwise(
				() => Tracer.TraceInformation($"Unexpected {nameof(ShowSettings)} call for {TileState} state when {nameof(Platform.NativeInterop.Eka.Ksde.IKsdeUiNavigator)} is not available"));
		}

		/// <summary>
		/// Both handlers ignore their arguments and run a full refresh, since any change may affect
		/// tile, footer and traffic values.
		/// </summary>
		private void OnVpnIntegrationStateChanged(object sender, PropertyChangedEventArgs e) => RaisePropertiesChanged();

		private void OnVpnConnectionStateChanged(Optional.Option<VpnConectionState> vpnConectionState) => RaisePropertiesChanged();

		private void UpdateTrafficInfo()
		{
			// If no facade service is present, or GetTrafficInfo returns none, the info becomes
			// None and the traffic properties fall back to their no-info values.
			_traficInfo = Optional.Option.FromReference(_ksdeFacadeService.ToOption().Unwrap()).Chain(ksdeService => ksdeService.GetTrafficInfo());

			RaisePropertyChanged(nameof(TrafficSpent));
			RaisePropertyChanged(nameof(TrafficLimit));
			RaisePropertyChanged(nameof(IsTrafficUnlimited));
			RaisePropertyChanged(nameof(TrafficState));
			RaisePropertyChanged(nameof(TrafficInfoAvailable));

			Tracer.TraceInformation($"Update trafic info; isAvailable: {TrafficInfoAvailable}, trafic state: {TrafficState}, traffic spent: {TrafficSpent}, traffic limit: {TrafficLimit}");
		}

		private void RaisePropertiesChanged() 
		{
			// Traffic info is reloaded before the state is logged and raised, because FooterState
			// reads the traffic values and would otherwise use stale figures.
			UpdateTrafficInfo();

			Tracer.TraceInformation($"Vpn tile state changed: {TileState}, footer state: {FooterState}");

			RaisePropertyChanged(nameof(TileState));
			RaisePropertyChanged(nameof(FooterState));
			RaisePropertyChanged(nameof(IsPrimaryButtonVisible));
			RaisePropertyChanged(nameof(IsSettingsVisible));
			RaisePropertyChanged(nameof(TileIconTag));
			RaisePropertyChanged(nameof(TileContentTag));
			RaisePropertyChanged(nameof(TilePrimaryButtonContentTag));
			RaisePropertyChanged(nameof(TileFooterContentTag));
			RaisePropertyChanged(nameof(TileSubtitleTag));
		}
	}
}
