/*
 * Builds the recommendation states for VPN, weak settings scan, web antivirus, webcam and
 * microphone protection, and WhoCalls. Each state passes its ProductFeature to a base class and
 * calls UpdateFeatureState as the last step of its constructor, once its own fields are set. The
 * overrides supply the configuration state, the action for the card's main button, and cleanup on
 * dispose. Events such as installation-state changes, component-status changes and settings
 * changes update cached values and call UpdateFeatureState again, so the card follows the
 * product's current state.
 */
using System;
using System.Threading;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{
	
	public sealed partial class RecommendedFeatureStatesProvider : IRecommendedFeatureStatesProvider, IRecommendedFeatureStatesFactory
	{
		private sealed partial class VpnRecommendedFeatureState : RecommendedFeatureStatesProvider.NavigationAwareBaseRecommendedFeatureState
		{
		
			public VpnRecommendedFeatureState(Lazy<IKsdeInstallationService> ksdeInstallationServiceFactory, Lazy<KsdeInstallationStateEventsSubscription> ksdeInstallationStateEventsSubscriptionFactory, FeatureCardInfoMapper featureCardInfoMapper, IViewNavigator viewNavigator, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, RecommendedFeatureStatesProvider.OriginalFeatureConfiguration originalFeatureConfiguration)
				: base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeature.Vpn,  originalFeatureConfiguration) 
			{
				Guard.ArgumentIsNotNull(ksdeInstallationServiceFactory, null, "ksdeInstallationServiceFactory");
				Guard.ArgumentIsNotNull(ksdeInstallationStateEventsSubscriptionFactory, null, "ksdeInstallationStateEventsSubscriptionFactory");
				_featureCardInfoMapper = Guard.EnsureArgumentIsNotNull(featureCardInfoMapper, null, "featureCardInfoMapper");
				
					// The factory body resolves the Lazy service, caches its current installation
					// state, subscribes to state changes and keeps an unsubscribe disposable for
					// OnDispose. It does all of this before returning the service, so a service
					// obtained from this provider always comes with a cached state.
					_ksdeInstallationServiceProvider = new OptionalService<IKsdeInstallationService>(() => _feature.IsVisible, () => 
					{
						IKsdeInstallationService service = ksdeInstallationServiceFactory.Value;
						// The state is read before the handler is attached, so the cached value
						// exists before the first change notification can arrive.
						_ksdeInstallationState = service.GetInstallationState();
					KsdeInstallationStateEventsSubscription ksdeInstallationEvents = ksdeInstallationStateEventsSubscriptionFactory.Value;
						ksdeInstallationEvents.InstallationStateChangedEvent += OnKsdeInstallationStateChanged;
						// _clearSubscription is assigned only here, so if the factory never runs
						// it stays null and OnDispose skips it.
						_clearSubscription = Disposable.Create(() => ksdeInstallationEvents.InstallationStateChangedEvent -= OnKsdeInstallationStateChanged);
						return service;
					});
					// This runs after _featureCardInfoMapper and the optional provider are
					// assigned, so the overrides below never see unset fields.
					UpdateFeatureState();
			}

		
			
			protected override BaseRecommendedFeatureState.ConfigurationState GetConfigurationState()
			{
				// When the service is available, the Setup installation state maps to Disabled and
				// every other state maps to NotApplicable. For example, Setup gives Disabled. When
				// the service is unavailable, the default NotApplicable is returned.
				return _ksdeInstallationServiceProvider.ToOption().LiftToNullable(_ =>
				{
					// This holds because the factory sets _ksdeInstallationState before returning
					// the service this lambda receives.
					Guard.Assert(_ksdeInstallationState.HasValue);
					return _ksdeInstallationState.Value == KsdeInstallationState.Setup ? ConfigurationState.Disabled : ConfigurationState.NotApplicable;
				}).GetValueOrDefault(BaseRecommendedFeatureState.ConfigurationState.NotApplicable);
			}

		
			protected override Action GetMainAction(IViewNavigator viewNavigator)
			{
				// The button does not change settings; it uses the mapper's navigation for the Vpn
				// tile.
				return _featureCardInfoMapper.GetNavigationAction(FeatureCardTileType.Vpn);
			}

		
			protected override void OnDispose()
			{
				_clearSubscription?.Dispose();
			}

		
			/// <summary>
			/// The cached state is replaced first because GetConfigurationState reads it during the
			/// update.
			/// </summary>
			private void OnKsdeInstallationStateChanged(KsdeInstallationState state)
			{
				_ksdeInstallationState = state;
				UpdateFeatureState();
			}

		}

		private sealed class WeakSettingsScanRecommendedFeatureState : RecommendedFeatureStatesProvider.ApplicationSettingsRelatedRecommendedFeatureStateBase
		{
			public WeakSettingsScanRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, RecommendedFeatureStatesProvider.OriginalFeatureConfiguration originalFeatureConfiguration)
				: base(viewNavigator, settingsManager, productFeaturesProvider, protectionLevelProvider, promoModeSelector, NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeature.WeakSettingsScan, originalFeatureConfiguration) 
			{
				UpdateFeatureState();
			}

			/// <summary>
			/// This only sets the flag on the settings object it is given; it does not apply or
			/// save anything itself.
			/// </summary>
			protected override void TurnOnSettings(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings applicationSettings)
			{
				applicationSettings.Performance.EnableWeakSettingsScan.Value = true;
			}

		
			/// <summary>
			/// This reads the same flag TurnOnSettings writes, so it returns true after
			/// TurnOnSettings has run on these settings.
			/// </summary>
			protected override bool IsSettingApplied(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings settings) => settings.Performance.EnableWeakSettingsScan.Value;
		}

		
		private sealed partial class WebAntivirusRecommendedFeatureState : RecommendedFeatureStatesProvider.NavigationAwareBaseRecommendedFeatureState
		{
			public WebAntivirusRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager, ProtectionComponentInfoProvider protectionComponentInfoProvider, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, RecommendedFeatureStatesProvider.OriginalFeatureConfiguration originalFeatureConfiguration)
				: base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeature.WebAntivirus, originalFeatureConfiguration) 
			{
				Guard.ArgumentIsNotNull(protectionComponentInfoProvider, null, "protectionComponentInfoProvider");
				_protectionComponentInfoProvider = protectionComponentInfoProvider;
				// Subscribing before the initial read means a change that arrives in between is
				// not lost, because the read that follows returns the status as it is then.
				_protectionComponentInfoProvider.OnComponentStatusChanged += OnComponentStatusChanged;
				_componentStatus = _protectionComponentInfoProvider.GetComponentStatus(ProtectionComponentType.WebAntivirus);
				_webAntivirusSettings = Guard.EnsureArgumentIsNotNull(settingsManager, null, "settingsManager").WebAntivirusSettings;
				UpdateFeatureState();
			}

		
			
			/// <summary>
			/// Only the Disabled component status gives Disabled; every other status gives
			/// NotApplicable.
			/// </summary>
			protected override BaseRecommendedFeatureState.ConfigurationState GetConfigurationState() => _componentStatus.Status == NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.Status.Disabled ? BaseRecommendedFeatureState.ConfigurationState.Disabled : BaseRecommendedFeatureState.ConfigurationState.NotApplicable;

			protected override Action GetMainAction(IViewNavigator viewNavigator)
			{
				// The button switches web antivirus on directly instead of navigating. The
				// transform sets Enabled and returns the same settings object, and ApplyChanges is
				// called right after it.
				return delegate()
				{
					_webAntivirusSettings.Apply(delegate(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings settings)
					{
						settings.Enabled.Value = true;
						return settings;
					}, null);
					_webAntivirusSettings.ApplyChanges();
				};
			}

		
			protected override void OnDispose()
			{
				_protectionComponentInfoProvider.OnComponentStatusChanged -= OnComponentStatusChanged;
			}

		
			private void OnComponentStatusChanged(ProtectionComponentType componentType, FeatureId feature, NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.ComponentStatus status)
			{
				// The provider reports changes for every component, so statuses for other
				// component types are ignored.
				if (componentType == ProtectionComponentType.WebAntivirus)
				{
					_componentStatus = status;
					UpdateFeatureState();
				}
			}
		}

		private sealed partial class WebCamAndMicProtectionRecommendedFeatureState : RecommendedFeatureStatesProvider.NavigationAwareBaseRecommendedFeatureState
		{
			public WebCamAndMicProtectionRecommendedFeatureState(FeatureCardInfoMapper featureCardInfoMapper, IViewNavigator viewNavigator, HipsAvailabilityChecker hipsAvailabilityChecker, OptionalService<WebcamControlManager> webCamControlManager, ISettingsManager settingsManager, ISettingsApplier settingsApplier, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, RecommendedFeatureStatesProvider.OriginalFeatureConfiguration originalFeatureConfiguration)
				: base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeature.WebCameraProtection, originalFeatureConfiguration) 
			{
				Guard.ArgumentIsNotNull(hipsAvailabilityChecker, null, "hipsAvailabilityChecker");
				Guard.ArgumentIsNotNull(settingsManager, null, "settingsManager");
				_featureCardInfoMapper = Guard.EnsureArgumentIsNotNull(featureCardInfoMapper, null, "featureCardInfoMapper");
				_webCamControlManager = Guard.EnsureArgumentIsNotNull(webCamControlManager, null, "webCamControlManager");
				_settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier, null, "settingsApplier");
				// The device-control settings are offered only while HIPS is available.
				// IsBulkApply is set on the object before it is handed out, for use with the
				// aggregate applier in the main action.
				_audioVideoDeviceControlSettings =
					new OptionalService<AudioVideoDeviceControlSettings>(
						() => hipsAvailabilityChecker.IsHipsAvailable,
						() =>
						{
							AudioVideoDeviceControlSettings deviceControlSettings = settingsManager.AudioVideoDeviceControlSettings;
							deviceControlSettings.IsBulkApply = true;
							return deviceControlSettings;
						});
				UpdateFeatureState();
			}

		
			
			/// <summary>
			/// The SettingsChanged subscription is made lazily, on the first evaluation where the
			/// manager is present. CompareExchange stores the unsubscribe disposable only if
			/// _clearSubscription is still null, so only one call attaches the handler. Later calls
			/// find a non-null value, skip subscribing, and drop the disposable they created.
			/// </summary>
			protected override BaseRecommendedFeatureState.ConfigurationState GetConfigurationState()
			{
				return _webCamControlManager.ToOption().LiftToNullable(webCamManagerService =>
				{
					IDisposable? value = Disposable.Create(() => webCamManagerService.SettingsChanged -= OnSettingsChanged);
					if (Interlocked.CompareExchange(ref _clearSubscription, value, null) == null)
					{
						webCamManagerService.SettingsChanged += OnSettingsChanged;
					}
					// Reports Disabled when the manager's IsEnabled is false, and NotApplicable
					// otherwise or when the manager is absent.
					return !webCamManagerService.IsEnabled ? ConfigurationState.Disabled : ConfigurationState.NotApplicable;
				}).GetValueOrDefault(BaseRecommendedFeatureState.ConfigurationState.NotApplicable);

			}

		
			protected override Action GetMainAction(IViewNavigator viewNavigator)
			{
				return () =>
				{
					// The settings are applied directly only when three conditions hold: the
					// manager is present, its RequiredComponentsEnabled is true, and HIPS-gated
					// device-control settings are available. If any of these fails, the chain
					// falls back to the navigation action for the webcam and mic tile.
					_webCamControlManager.ToOption()
						.If<WebcamControlManager>(service => service.RequiredComponentsEnabled)
						.Chain(_ => _audioVideoDeviceControlSettings.ToOption())
						.Do(deviceControlSettings =>
						{
							deviceControlSettings.Enabled = true;
							// The settings go through an aggregate builder because they were
							// marked for bulk apply when they were created.
							_settingsApplier.MakeAggregateBuilder().AddSettings(deviceControlSettings).Build().ApplySettings();
						})
						.Otherwise(_featureCardInfoMapper.GetNavigationAction(FeatureCardTileType.WebCamAndMicProtection));
				};
			}

			/// <summary>
			/// _clearSubscription stays null until GetConfigurationState has subscribed, so the
			/// null check covers a manager that was never present.
			/// </summary>
			protected override void OnDispose()
			{
				_clearSubscription?.Dispose();
			}

			/// <summary>
			/// Any settings change on the manager triggers a recompute; the event arguments are not
			/// inspected.
			/// </summary>
			private void OnSettingsChanged(object? sender, EventArgs? e) => UpdateFeatureState();
		}
		
		private sealed partial class WhoCallsRecommendedFeatureState : RecommendedFeatureStatesProvider.RecommendationAnnouncementsServiceRelatedFeatureState
		{
			/// <summary>
			/// The concrete ViewNavigator is kept because the main action calls ShowWhoCalls on it,
			/// which the IViewNavigator passed to GetMainAction is not used for.
			/// </summary>
			public WhoCallsRecommendedFeatureState(ViewNavigator viewNavigator, IProtectionScoreRecommendationAnnouncementsService recommendationAnnouncementsService, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, RecommendedFeatureStatesProvider.OriginalFeatureConfiguration originalFeatureConfiguration)
				: base(viewNavigator, recommendationAnnouncementsService, productFeaturesProvider, protectionLevelProvider, promoModeSelector, NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeature.WhoCalls, originalFeatureConfiguration) 
			{
				_viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, null, "viewNavigator");
				UpdateFeatureState();
			}

		
			protected override Action GetMainAction(IViewNavigator viewNavigator)
			{
				return () =>
				{
					// WhoCalls is opened with the empty purchase scenario, so no purchase context
					// is passed along.
					_viewNavigator.ShowWhoCalls(EmptyPurchaseScenario.Instance);
				};
			}

		
			/// <summary>
			/// When the feature is blocked, the state is Disabled; otherwise it is Custom, which
			/// overrides the base's choice of state in that case.
			/// </summary>
			protected override FeatureState GetStatusForBlocked()
			{
				return _feature.IsBlocked ? FeatureState.Disabled : FeatureState.Custom;
			}
		}
	}
}
