/*
 * Derives the password safety checker's state from password statistics and from the visibility of
 * the password statistics tile. A detailed status is kept in an int field. Statistics updates and
 * visibility changes both recompute it through CalculateExtendedState and assign it through the
 * ExtendedState setter. That setter raises the state-changed event only when the value actually
 * changes. GetFeatureState reduces the detailed status to three feature states, and OnDisposed
 * detaches both handlers.
 */
using System.Threading;
using NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;
using NorveVia.Kis.UI.PremiumServices.Service.Zalsalio;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.AIScamProtection {
    public sealed class PasswordSafetyStateProvider : BaseScamProtectionFeatureStateProvider {
        public PasswordSafetyStateProvider(ZalsalioStatisticsProvider zalsalioStatisticsProvider,
                                           FeatureCardInfoMapper featureCardInfoMapper,
                                           IProtectionLevelProvider protectionLevelProvider)
            : base(protectionLevelProvider, ScamProtectionFeatureType.PasswordSafetyChecker) {
            // The field is set before either event is hooked, so a handler that fires during
            // construction compares against a defined value.
            _currentExtendedState = PasswordSafetyCheckerStatus.Uninitialized.ToInt();

            _zalsalioStatisticsProvider = zalsalioStatisticsProvider.NotNull(nameof(zalsalioStatisticsProvider));
            _zalsalioStatisticsProvider.StatisticsUpdated += OnStatisticsUpdated;

            _tileVisibilityProvider = featureCardInfoMapper
                .NotNull(nameof(featureCardInfoMapper))
                .GetFeatureCardVisibilityProvider(FeatureCardTileType.PasswordStatistics);

            _tileVisibilityProvider.VisibilityChanged += OnVisibilityChanged;

            PasswordSafetyCheckerStatus calculatedExtendedState = CalculateExtendedState();
            // The first computed value is stored directly rather than through the setter, so
            // construction never raises the state-changed event. The trace is written only when
            // the value held before the exchange was negative.
            if (Interlocked.Exchange(ref _currentExtendedState, calculatedExtendedState.ToInt()) < 0) {
                Tracer.TraceInformation($"ExtendedState: {calculatedExtendedState}");
            }
        }

        /// <summary>
        /// The status is stored as an int so Interlocked.Exchange can swap it atomically; the
        /// getter casts it back to the enum.
        /// </summary>
        private int _currentExtendedState;
        public PasswordSafetyCheckerStatus ExtendedState {
            get => (PasswordSafetyCheckerStatus)_currentExtendedState;
            private set {
                // Exchange stores the new value and returns the old one in one step. Recomputing
                // AllOk while AllOk is already held therefore returns early with no trace and no
                // event.
                if (Interlocked.Exchange(ref _currentExtendedState, value.ToInt()) == value.ToInt()) {
                    return;
                }

                Tracer.TraceInformation($"New ExtendedState: {value}");
                RaiseScamProtectionFeatureStateChangedEvent();
            }
        }

        /// <summary>
        /// Only NotApplicable and AllOk map explicitly; NoPasswords, Uninitialized and every error
        /// status fall to ActionRequired.
        /// </summary>
        protected override ScamProtectionFeatureState GetFeatureState() => ExtendedState switch {
            PasswordSafetyCheckerStatus.NotApplicable => ScamProtectionFeatureState.NotApplicable,
            PasswordSafetyCheckerStatus.AllOk => ScamProtectionFeatureState.Completed,
            _ => ScamProtectionFeatureState.ActionRequired
        };

        protected override bool IsFeatureAvailable() {
            // Both the tile visibility check and the statistics provider's support flag must hold;
            // CalculateExtendedState relies on this to short-circuit to NotApplicable.
            return _tileVisibilityProvider.IsVisible(true) && _zalsalioStatisticsProvider.IsFeatureSupported;
        }

        protected override void OnDisposed() {
            _zalsalioStatisticsProvider.StatisticsUpdated -= OnStatisticsUpdated;

            _tileVisibilityProvider.VisibilityChanged -= OnVisibilityChanged;
        }

        private PasswordSafetyCheckerStatus CalculateExtendedState() {
            PasswordStatisticsData passwordStatisticsData = _zalsalioStatisticsProvider.PasswordStatistics;
            StatisticsStatus statisticsStatus = passwordStatisticsData.Status;
            PasswordStatistics passwordStatistics = passwordStatisticsData.Statistics;

            // An unavailable feature yields NotApplicable whatever the statistics say. On Success,
            // a TotalCount of 3 gives AllOk and 0 gives NoPasswords, while null statistics or a
            // negative count fall through to NotApplicable.
            return IsFeatureAvailable() switch {
                true => statisticsStatus switch {
                    StatisticsStatus.Success when passwordStatistics is { TotalCount: > 0 } => PasswordSafetyCheckerStatus.AllOk,
                    StatisticsStatus.Success when passwordStatistics is { TotalCount: 0 } => PasswordSafetyCheckerStatus.NoPasswords,

                    StatisticsStatus.ZalsalioNotInstalled => PasswordSafetyCheckerStatus.ZalsalioNotInstalled,
                    StatisticsStatus.ZalsalioSharingNotSupported => PasswordSafetyCheckerStatus.OldZalsalioInstalled,
                    StatisticsStatus.ZalsalioNotUnlocked => PasswordSafetyCheckerStatus.ZalsalioNotUnlocked,
                    StatisticsStatus.MyDaldarioNotConnected => PasswordSafetyCheckerStatus.Unauthorized,
                    StatisticsStatus.MyDaldarioUntrusted => PasswordSafetyCheckerStatus.UntrustedMyKConnection,
                    StatisticsStatus.MyDaldarioDifferent => PasswordSafetyCheckerStatus.MyDaldarioDifferent,

                    _ => PasswordSafetyCheckerStatus.NotApplicable
                },
                false => PasswordSafetyCheckerStatus.NotApplicable
            };
        }

        private void OnStatisticsUpdated() {
            ExtendedState = CalculateExtendedState();
        }

        /// <summary>
        /// Visibility feeds IsFeatureAvailable, so a visibility change can move the status to or
        /// from NotApplicable.
        /// </summary>
        private void OnVisibilityChanged(object sender, System.EventArgs args) {
            ExtendedState = CalculateExtendedState();
        }

        private readonly ZalsalioStatisticsProvider _zalsalioStatisticsProvider;
        private readonly ITileVisibilityProvider _tileVisibilityProvider;
    }
}
