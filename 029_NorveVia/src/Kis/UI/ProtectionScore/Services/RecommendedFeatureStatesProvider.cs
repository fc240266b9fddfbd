/*
 * Hands out one recommended-feature state controller per ProductFeature, created lazily, cached in
 * a concurrent dictionary and wired to the StateChanged handler given at construction until it is
 * released, unsubscribed and disposed. Creation goes through the explicit factory method, which
 * turns the caller's original FeatureState into an OriginalFeatureConfiguration and resolves a
 * feature-specific type through a container-backed builder, with UnsupportedFeatureStateProvider
 * as the fallback. The nested base class owns the live state. Its first UpdateFeatureState
 * subscribes to feature and protection-level changes, and every later event recomputes the state.
 * Dispose removes those subscriptions. Once a state is Ignored, the setter lets only Completed or
 * Unavailable replace it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using NorveVia.Kis.UI.ProtectionScore.Services.Extensions;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Extensions;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{
    public sealed partial class RecommendedFeatureStatesProvider : IRecommendedFeatureStatesProvider, IRecommendedFeatureStatesFactory
    {
        /// <summary>
        /// Called once per created controller to get a builder onto which the original
        /// configuration, and for the fallback the feature, are layered as overrides.
        /// </summary>
        private readonly Func<RecommendedFeatureBuilder> _recommendedFeatureBuilderFactory;
        private readonly Action<IRecommendedFeatureState> _featureStateChangedHandler;
        /// <summary>
        /// Values are wrapped in Lazy because GetOrAdd may run its value factory more than once
        /// under contention; only one Lazy is stored, and its default thread-safe mode runs
        /// creation and the handler subscription once.
        /// </summary>
        private readonly ConcurrentDictionary<ProductFeature, Lazy<IRecommendedFeatureState>> _promotedFeatures =
            new ConcurrentDictionary<ProductFeature, Lazy<IRecommendedFeatureState>>();

        private static readonly ComponentTracer _tracer = ComponentTracer.Get(nameof(ProtectionScore));

        public RecommendedFeatureStatesProvider(IUnityContainer container, Action<IRecommendedFeatureState> stateChangedHandler)
        {
            // The factory delegate is resolved once here; the container itself is not kept.
            _recommendedFeatureBuilderFactory = container.NotNull().Resolve<Func<RecommendedFeatureBuilder>>();
            _featureStateChangedHandler = stateChangedHandler.NotNull();
        }

        /// <summary>
        /// The original state matters only on the first request for a feature: calling with (Vpn,
        /// Ignored) and then (Vpn, Completed) returns the Ignored-seeded controller both times
        /// until it is released.
        /// </summary>
        public IRecommendedFeatureState GetProductFeatureStateController(ProductFeature feature, FeatureState originalFeatureState)
        {
            return _promotedFeatures.GetOrAdd(feature, key => new Lazy<IRecommendedFeatureState>(() =>
            {
                var recommendedFeatureState = CreateSpecificRecommendation(key, originalFeatureState);
                // Subscribing inside the Lazy attaches the provider's handler exactly once per
                // cached controller.
                recommendedFeatureState.StateChanged += _featureStateChangedHandler;
                return recommendedFeatureState;
            })).Value;
        }

        public bool ReleaseProductFeatureStateController(ProductFeature feature)
        {
            Lazy<IRecommendedFeatureState> featureState;
            // Returns false when the feature was never requested or was already released, so a
            // second release is harmless.
            if (_promotedFeatures.Remove(feature, out featureState))
            {
                _tracer.TraceInformation($"Stop tracking {feature} state");
                // The handler is detached before disposal; UnsupportedFeatureStateProvider is not
                // IDisposable, so the cast yields null and nothing is disposed for it.
                featureState.Value.StateChanged -= _featureStateChangedHandler;
                (featureState.Value as IDisposable)?.Dispose();
                return true;
            }
            return false;
        }

        private IRecommendedFeatureState CreateSpecificRecommendation(ProductFeature recommendedFeature, FeatureState originalState)
        {
            // Routes through the explicit interface implementation so cached and direct creation
            // share one path.
            return ((IRecommendedFeatureStatesFactory)this).CreateSpecificRecommendation(recommendedFeature, originalState);
        }

        IRecommendedFeatureState IRecommendedFeatureStatesFactory.CreateSpecificRecommendation(
            ProductFeature recommendedFeature, FeatureState originalState)
        {
            // Any original state other than Ignored or Completed, such as NotConfigured, maps to
            // Undefined, which the base constructor seeds as Unavailable.
            var dependencyBuilder = _recommendedFeatureBuilderFactory().With(
                originalState == FeatureState.Ignored
                ? OriginalFeatureConfiguration.Ignored
                : originalState == FeatureState.Completed
                ? OriginalFeatureConfiguration.Completed
                : OriginalFeatureConfiguration.Undefined);

            // A ProductFeature value not listed here builds UnsupportedFeatureStateProvider, whose
            // constructor needs the feature, so it is added as an extra override for that case
            // only.
            return recommendedFeature switch
            {
                ProductFeature.IdentityProtectionWallet => dependencyBuilder.Build<IdentityProtectionWalletRecommendedFeatureState>(),
                ProductFeature.BackupAndRestore => dependencyBuilder.Build<BackupAndRestoreRecommendedFeatureState>(),
                ProductFeature.HardDriveHealthMonitor => dependencyBuilder.Build<HardDriveHealthMonitorRecommendedFeatureState>(),
                ProductFeature.SecretVault => dependencyBuilder.Build<SecretVaultRecommendedFeatureState>(),
                ProductFeature.StalkerwareDetection => dependencyBuilder.Build<StalkerwareDetectionRecommendedFeatureState>(),
                ProductFeature.IntrusionPrevention => dependencyBuilder.Build<IntrusionPreventionRecommendedFeatureState>(),
                ProductFeature.ViolationControl => dependencyBuilder.Build<ViolationControlRecommendedFeatureState>(),
                ProductFeature.FileShredded => dependencyBuilder.Build<FileShreddedRecommendedFeatureState>(),
                ProductFeature.RemoteAccessDetection => dependencyBuilder.Build<RemoteAccessDetectionRecommendedFeatureState>(),
                ProductFeature.AccountCheck => dependencyBuilder.Build<AccountCheckRecommendedFeatureState>(),
                ProductFeature.IdentityTheftCheck => dependencyBuilder.Build<IdentityTheftCheckRecommendedFeatureState>(),
                ProductFeature.PasswordManager => dependencyBuilder.Build<PasswordManagerRecommendedFeatureState>(),
                ProductFeature.WebAntivirus => dependencyBuilder.Build<WebAntivirusRecommendedFeatureState>(),
                ProductFeature.PrivateBrowsing => dependencyBuilder.Build<PrivateBrowsingRecommendedFeatureState>(),
                ProductFeature.PasswordSafetyStatus => dependencyBuilder.Build<PasswordSafetyStatusRecommendedFeatureState>(),
                ProductFeature.SafeMoney => dependencyBuilder.Build<SafeMoneyRecommendedFeatureState>(),
                ProductFeature.Vpn => dependencyBuilder.Build<VpnRecommendedFeatureState>(),
                ProductFeature.WhoCalls => dependencyBuilder.Build<WhoCallsRecommendedFeatureState>(),
                ProductFeature.WeakSettingsScan => dependencyBuilder.Build<WeakSettingsScanRecommendedFeatureState>(),
                ProductFeature.WebCamAndMicProtection => dependencyBuilder.Build<WebCamAndMicProtectionRecommendedFeatureState>(),
                ProductFeature.PrivacyCleaner => dependencyBuilder.Build<PrivacyCleanerRecommendedFeatureState>(),
                ProductFeature.PatchManagement => dependencyBuilder.Build<PatchManagementRecommendedFeatureState>(),
                ProductFeature.DuplicateFiles => dependencyBuilder.Build<DuplicateFilesRecommendedFeatureState>(),
                ProductFeature.LargeFiles => dependencyBuilder.Build<LargeFilesRecommendedFeatureState>(),
                ProductFeature.PCSpeedUp => dependencyBuilder.Build<PCSpeedUpRecommendedFeatureState>(),
                ProductFeature.DndMode => dependencyBuilder.Build<DndModeRecommendedFeatureState>(),
                ProductFeature.GameMode => dependencyBuilder.Build<GameModeRecommendedFeatureState>(),
                ProductFeature.WiFiAnalyzer => dependencyBuilder.Build<WiFiAnalyzerRecommendedFeatureState>(),
                ProductFeature.AntiBanner => dependencyBuilder.Build<AntiBannerRecommendedFeatureState>(),
                ProductFeature.AdwareRemover => dependencyBuilder.Build<AdwareRemoverRecommendedFeatureState>(),
                ProductFeature.BatterySaver => dependencyBuilder.Build<BatterySaverRecommendedFeatureState>(),
                ProductFeature.BrowserPluginExtensions => dependencyBuilder.Build<BrowserPluginExtensionsRecommendedFeatureState>(),
                ProductFeature.UnusedApps => dependencyBuilder.Build<UnusedAppsRecommendedFeatureState>(),
                _ => dependencyBuilder.With(recommendedFeature).Build<UnsupportedFeatureStateProvider>(),
            };
        }

        /// <summary>
        /// Passed as a dependency override so the base constructor can seed its initial state
        /// without knowing the caller's FeatureState.
        /// </summary>
        private enum OriginalFeatureConfiguration
        {
            Undefined,
            Completed,
            Ignored
        }

        private sealed class RecommendedFeatureBuilder : DependencyOverridesBuilder<IRecommendedFeatureState>
        {
            public RecommendedFeatureBuilder(IUnityContainer container) : base(container)
            {

            }

            /// <summary>
            /// Traces the concrete type and the feature it ended up bound to, which is how creation
            /// shows up in the ProtectionScore log.
            /// </summary>
            public override T Build<T>()
            {
                var featureState = base.Build<T>();
                _tracer.TraceInformation($"{typeof(T).Name} created for {featureState.Feature}");
                return featureState;
            }
        }

        /// <summary>
        /// Holds the recommendation state of one feature. Derived types supply
        /// GetConfigurationState, CompleteRecommendation and OnDispose, and call UpdateFeatureState
        /// to start tracking.
        /// </summary>
        private abstract class BaseRecommendedFeatureState : IRecommendedFeatureState, IDisposable
        {
            protected enum ConfigurationState
            {
                NotConfigured,
                Configured,
                NotApplicable,
                Blocked
            }

            /// <summary>
            /// The platform feature matching Feature, found by its id; its visibility and blocked
            /// flags drive the state calculation.
            /// </summary>
            protected readonly IProductFeature _feature;
            private readonly IProtectionLevelProvider _protectionLevelProvider;
            private readonly Lazy<IDisposable> _clearSubsсriptionProvider;
            private readonly FeaturePromoModeSelector _promoModeSelector;

            /// <summary>
            /// Null until the first UpdateFeatureState call; being non-null is what marks the event
            /// subscriptions as made.
            /// </summary>
            private IDisposable _clearSubscription;
            private FeatureState _state;

            /// <summary>
            /// Makes repeated Dispose calls no-ops.
            /// </summary>
            private bool _disposedValue;

            protected BaseRecommendedFeatureState(IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector,
                ProductFeature recommendedFeature, OriginalFeatureConfiguration originalFeatureConfiguration)
            {
                Feature = recommendedFeature;
                var featureId = recommendedFeature.GetFeatureId();
                _feature = productFeaturesProvider.NotNull().GetFeatureById(featureId);
                _protectionLevelProvider = protectionLevelProvider.NotNull();
                _promoModeSelector = promoModeSelector.NotNull();
                // Built lazily so one and the same disposable instance is both stored in
                // _clearSubscription and used to undo both subscriptions.
                _clearSubsсriptionProvider = new Lazy<IDisposable>(() => Disposable.Create(() =>
                {
                    _feature.RemoveHandled(OnFeatureStateChanged);
                    _protectionLevelProvider.ProtectionLevelChanged -= OnProtectionLevelChanged;
                }));

                // Seeds the state without the setter, so construction raises no StateChanged and
                // the Ignored rule is not consulted.
                _state = originalFeatureConfiguration switch
                {
                    OriginalFeatureConfiguration.Ignored => FeatureState.Ignored,
                    OriginalFeatureConfiguration.Completed => FeatureState.Completed,
                    _ => FeatureState.Unavailable
                };
                TraceInformation($".ctor {GetHashCode()}");
            }

            public event Action<IRecommendedFeatureState> StateChanged;

            public ProductFeature Feature { get; }

            public abstract void CompleteRecommendation();

            /// <summary>
            /// Equal values are ignored, so StateChanged fires only on a real change. From Ignored,
            /// a computed NotConfigured is traced and dropped, while Completed or Unavailable is
            /// accepted and raised.
            /// </summary>
            public FeatureState State
            {
                get => _state;
                protected set
                {
                    if (_state == value)
                        return;

                    if (_state.IsFeatureIgnored() && value.NotIn(FeatureState.Completed, FeatureState.Unavailable))
                    {
                        TraceInformation($"Actual state {value} should not replace {_state}");
                        return;
                    }

                    TraceInformation($"State has been changed: {_state} -> {value}");
                    _state = value;
                    OnStateChanged();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                TraceInformation($"Disposed {GetHashCode()}");
            }

            /// <summary>
            /// Writes the field directly to get past the Ignored guard without raising an event for
            /// the intermediate Unavailable. The recompute then raises StateChanged only if its
            /// result differs, e.g. Ignored to NotConfigured.
            /// </summary>
            protected void DoNotIgnoreRecommendation()
            {
                Guard.Assert(State.IsFeatureIgnored());
                _state = FeatureState.Unavailable;
                UpdateFeatureState();
            }

            public void IgnoreRecommendation()
            {
                // Only a state that IsFeatureAvailable accepts can become Ignored; otherwise the
                // call does nothing.
                if (State.IsFeatureAvailable())
                {
                    State = FeatureState.Ignored;
                }
            }

            protected void UpdateFeatureState()
            {
                // Stores the subscription disposable only while the field is still null. The null
                // return tells the single winning caller to subscribe, so concurrent or repeated
                // updates never subscribe twice.
                if (System.Threading.Interlocked.CompareExchange(ref _clearSubscription,
                    _clearSubsсriptionProvider.Value, default) == default)
                {
                    _feature.AddHandled(OnFeatureStateChanged);
                    _protectionLevelProvider.ProtectionLevelChanged += OnProtectionLevelChanged;
                }

                // Visible features are rated by blocking and configuration. If the feature is
                // blocked or protection is limited, the blocked status decides: Unavailable passes
                // through, limited protection forces LimitedState, and otherwise the blocked
                // status stands. If neither applies, configuration decides: Blocked configuration
                // falls to the default arm, LimitedState.
                if (_feature.IsVisible)
                {
                    State = _feature.IsBlocked || _protectionLevelProvider.IsInLimitedState
                        ? GetStatusForBlocked() switch
                        {
                            FeatureState.Unavailable => FeatureState.Unavailable,
                            var e when _protectionLevelProvider.IsInLimitedState => FeatureState.LimitedState,
                            var otherStatus => otherStatus,
                        }
                        : GetConfigurationState() switch
                        {
                            ConfigurationState.NotConfigured => FeatureState.NotConfigured,
                            ConfigurationState.Configured => FeatureState.Completed,
                            ConfigurationState.NotApplicable => FeatureState.Unavailable,
                            _ => FeatureState.LimitedState,
                        };
                    return;
                }

                // Hidden features are either dropped (promo mode Off gives Unavailable) or shown
                // in compact form (TransferredToCompactMode).
                State = _promoModeSelector.GetFeaturePromoMode(_feature.Id, Feature) == FeaturePromoMode.Off
                    ? FeatureState.Unavailable
                    : FeatureState.TransferredToCompactMode;
            }

            protected abstract ConfigurationState GetConfigurationState();

            /// <summary>
            /// The default calls IsBlockedByLicense(true): when it returns true the state is
            /// LimitedState, otherwise NotConfigured. Derived types may override this.
            /// </summary>
            protected virtual FeatureState GetStatusForBlocked()
            {
                return _feature.IsBlockedByLicense(true) ? FeatureState.LimitedState : FeatureState.NotConfigured;
            }

            protected void TraceInformation(string info)
            {
                _tracer.TraceInformation($"[{Feature}] {info}");
            }

            protected void TraceWarning(string warning)
            {
                _tracer.TraceWarning($"[{Feature}] {warning}");
            }

            protected abstract void OnDispose();

            /// <summary>
            /// Only ever called with true here, from Dispose.
            /// </summary>
            private void Dispose(bool disposing)
            {
                if (!_disposedValue)
                {
                    if (disposing)
                    {
                        // Null when UpdateFeatureState never ran, so an untracked controller has
                        // nothing to unsubscribe.
                        _clearSubscription?.Dispose();
                        OnDispose();
                    }

                    _disposedValue = true;
                }
            }

            private void OnFeatureStateChanged(object sender, EventArgs e) => UpdateFeatureState();

            private void OnProtectionLevelChanged(object sender, EventArgs e) => UpdateFeatureState();

            /// <summary>
            /// Raised only from the State setter, i.e. after a real, accepted change.
            /// </summary>
            private void OnStateChanged()
            {
                StateChanged?.Invoke(this);
            }
        }

        /// <summary>
        /// Fallback controller for features without a specific implementation. Its state is fixed
        /// at Unavailable, its StateChanged is never raised, and both actions only write a trace
        /// line.
        /// </summary>
        private sealed class UnsupportedFeatureStateProvider : IRecommendedFeatureState
        {
            public UnsupportedFeatureStateProvider(ProductFeature featureId)
            {
                Feature = featureId;
                State = FeatureState.Unavailable;
            }

            public ProductFeature Feature { get; }
            public FeatureState State { get; }
            public event Action<IRecommendedFeatureState> StateChanged;

            public void CompleteRecommendation() => _tracer.TraceWarning($"Unexpected complete action call for {nameof(UnsupportedFeatureStateProvider)}");
            public void IgnoreRecommendation() => _tracer.TraceInformation($"Unexpected {nameof(IgnoreRecommendation)} method call for {nameof(UnsupportedFeatureStateProvider)}");
        }
    }
}
