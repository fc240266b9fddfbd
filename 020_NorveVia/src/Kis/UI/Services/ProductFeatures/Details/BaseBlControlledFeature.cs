/*
 * Reports a product feature's availability and block state from a cached component status looked
 * up by a BL id. Status, block-reason flags and tier availability are fetched from
 * IComponentStatusProvider on the first query after construction or Refresh, then served from
 * fields until the next Refresh. UpdateState can also push a new state directly. Cache access
 * happens under Locker, and nested calls such as IsBlockedBy calling TryUpdateStatus re-enter it
 * on the same thread, which the lock statement allows. Refresh and a changed UpdateState raise
 * StateChanged after leaving the lock.
 */
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.ProductFeatures.Details
{
    internal abstract class BaseBlControlledFeature : BaseProductFeature
    {
        /// <summary>
        /// While false, the next TryUpdateStatus queries the provider. It becomes true after any
        /// fetch or UpdateState, and only Refresh clears it.
        /// </summary>
        private bool _isStatusAvailable;
        private Status _status;
        private FeatureBlockReason _blockReason;
        private TiersAvailability _availableTiers;
        private readonly string _blId;
        private readonly IComponentStatusProvider _componentStatusProvider;

        /// <summary>
        /// Protected, so derived classes can guard their own state with the same lock the cache
        /// uses.
        /// </summary>
        protected readonly object Locker = new();

        protected BaseBlControlledFeature(
            IComponentStatusProvider componentStatusProvider,
            ProductType productType,
            FeatureId featureId,
            string blId) : base(featureId)
        { 
            // productType is validated but not stored. Only featureId, passed to the base, and
            // blId identify the feature afterwards.
            Guard.Argument(productType != ProductType.Unknown, "productType != ProductType.Unknown", $"{nameof(productType)} != {nameof(ProductType.Unknown)}");
            Guard.ArgumentIsNotNull(componentStatusProvider);
            Guard.ArgumentIsNotNull(blId);

            _blId = blId;
            _componentStatusProvider = componentStatusProvider;
        }

        public override bool IsAvailable
        {
            // Querying may fetch from the provider if the cache is invalid. The fetched Status is
            // then mapped to a bool by StatusToIsAvailable.
            get => TryUpdateStatus().StatusToIsAvailable();
        }

        public override bool IsBlocked
        {
            // True only for Status.Blocked, whatever the block reasons are.
            get => TryUpdateStatus() == Status.Blocked;
        }

        public override bool IsBlockedByDowngradeMode
        {
            get => IsBlockedBy(FeatureBlockReason.ByDowngradeMode);
        }


        public override bool IsBlockedByLimitedFunctionalityMode
        {
            get => IsBlockedBy(FeatureBlockReason.ByLimitedFunctionalityMode);
        }
        
        public override bool IsBlockedByNoFunctionalityMode
        {
            get => IsBlockedBy(FeatureBlockReason.ByNoFunctionalityMode);
        }
        public override bool IsBlockedBySecurityCenter
        {
            get => IsBlockedBy(FeatureBlockReason.ByWsc);
        }

        public override bool IsBlockedByTier
        {
            get => IsBlockedBy(FeatureBlockReason.ByTier);
        }

        public override bool IsBlockedByMissingBrinenoAccount
        {
            get => IsBlockedBy(FeatureBlockReason.ByMissingBrinenoAccount);
        }

        public override bool IsBlockedByRegisteringBrinenoAccount
        {
            get => IsBlockedBy(FeatureBlockReason.ByRegisteringBrinenoAccount);
        }

        public override bool IsBlockedByUnacceptedBrinenoFeaturesAgreement
        {
            get => IsBlockedBy(FeatureBlockReason.ByUnacceptedBrinenoFeaturesAgreement);
        }

        public override bool IsBlockedByLicenseProvider
        {
            get => IsBlockedBy(FeatureBlockReason.ByLicenseProvider);
        }

        public override bool IsBlockedByCountryRestrictions
        {
            get => IsBlockedBy(FeatureBlockReason.ByCountryRestrictions);
        }

        public override bool IsBlockedByFeatureFlag
        {
            get => IsBlockedBy(FeatureBlockReason.ByFeatureFlags);
        }

        public override bool IsBlockedByMarketplace
        {
            get => IsBlockedBy(FeatureBlockReason.ByMarketplace);
        }

        /// <summary>
        /// IsVisible and IsSettingsAvailable both follow IsAvailable, so reading either can also
        /// trigger a provider query.
        /// </summary>
        public override bool IsVisible
        {
            get => IsAvailable;
        }

        public override bool IsSettingsAvailable
        {
            get => IsAvailable;
        }

        /// <summary>
        /// Updater level and installation state are never reported for BL-controlled features.
        /// </summary>
        public override bool IsBlockedByUpdaterLevel
        {
            get => false;
        }

        public override bool NotInstalled
        {
            get => false;
        }
        
        public override bool HasPartialFunctionality
        {
            get => CalcHasPartialFunctionality();
        }

        /// <summary>
        /// Only these two ids ask for a promo; HasPartialFunctionality decides separately whether
        /// partial functionality applies.
        /// </summary>
        public override bool ShouldShowPromoInPartialFunctionality
        {
            get => (Id == FeatureId.RestoreSettingsAndData || Id == FeatureId.SetPasswordInSettings);
        }

        /// <summary>
        /// The parentheses do not change the result: any of the four ids counts as password
        /// protected.
        /// </summary>
        public override bool IsPasswordProtected =>
            (Id == FeatureId.RestoreSettingsAndData ||
             Id == FeatureId.KisPasswordIsSet ||
             Id == FeatureId.ChatBox) ||
            Id == FeatureId.IsPremiumUser;

        public override TiersAvailability AvailableTiers => GetAvailableTiers();

        /// <summary>
        /// The lock is held across both steps, so the reason comes from the same status as the
        /// fetch in this call.
        /// </summary>
        public override DisabledFeatureReason DisableReason
        {
            get
            {
                lock (Locker)
                {
                    TryUpdateStatus();
                    return _blockReason.ConvertToDisabledReason();
                }
            }
        }

        /// <summary>
        /// checkWsc is passed unchanged to the block-reason extension, which decides how the
        /// security-center flag counts.
        /// </summary>
        public override bool IsBlockedByLicense(bool checkWsc = true)
        {
            lock (Locker)
            {
                TryUpdateStatus();
                return _blockReason.IsBlockedByLicense(checkWsc);
            }
        }

        /// <summary>
        /// Refresh only invalidates the cache; the provider is queried on the next property read.
        /// StateChanged is raised after Locker is released, so handlers do not run while the lock
        /// is held.
        /// </summary>
        public void Refresh()
        {
            lock (Locker)
            {
                _isStatusAvailable = false;
            }

            RaiseStateChanged();
        }

        /// <summary>
        /// UpdateState stores a state pushed from outside without calling the provider, and marks
        /// the cache valid either way.
        /// </summary>
        public override void UpdateState(Status status, FeatureBlockReason blockReasons, TiersAvailability availableTiers)
        {
            lock (Locker)
            {
                // If the state is identical, nothing is traced or raised, but the cache becomes
                // valid. For example, a Refresh followed by the same pushed state causes no event
                // and no provider query.
                if (_status == status && _blockReason == blockReasons && _availableTiers == availableTiers)
                {
                    _isStatusAvailable = true;
                    return;
                }
                
                Tracer.TraceInformation(
                    $"State of {Id} feature changed from: " +
                    $"status={_status} block reason = ["+_blockReason+"] available tiers = ["+_availableTiers+"] to: " +
                    $"status={status} block reason = ["+blockReasons+"] available tiers = ["+availableTiers+"]");

                _status = status;
                _blockReason = blockReasons;
                _availableTiers = availableTiers;
                _isStatusAvailable = true;
            }

            // The tracing and the event happen after the lock is released, so handlers see the new
            // fields.
            Tracer.TraceInformation(ToString());
           

            RaiseStateChanged();
        }

        /// <summary>
        /// Block reasons are flags. For example, with a stored status of Blocked and reasons
        /// ByTier|ByFeatureFlags, a query for ByTier is true. The same reasons with any other
        /// status give false.
        /// </summary>
        private bool IsBlockedBy(FeatureBlockReason blockReason)
        {
            lock (Locker)
            {
                TryUpdateStatus();
                return _status == Status.Blocked && ((_blockReason & blockReason) != 0);
            }
        }
        
        /// <summary>
        /// Refreshes the cache if needed, then returns the tiers from that state.
        /// </summary>
        private TiersAvailability GetAvailableTiers()
        {
            TryUpdateStatus();
            return _availableTiers;
        }
        
        /// <summary>
        /// Returns the cached status while the cache is valid. Otherwise it makes one provider call
        /// and stores its results.
        /// </summary>
        private Status TryUpdateStatus()
        {
            lock (Locker)
            {
                if (_isStatusAvailable)
                {
                    return _status;
                }

                var resultCode = _componentStatusProvider.GetComponentStatus(_blId, out var componentStatus);

                var newBlockReasons = componentStatus.GetBlockReasons();
                var newStatus = componentStatus.Status;
                var newTiers = componentStatus.GetTiersAvailability();

                // A nonzero result code is only logged. The values read from componentStatus are
                // still stored and the cache is marked valid, so the provider is not asked again
                // until Refresh.
                if (resultCode != 0)
                {
                    Tracer.TraceError($"GetComponentStatus v2 {Id} returns {resultCode} " +
                                      $"New Status={newStatus} BlockReasons={newBlockReasons} " +
                                      $"Old Status={_status} BlockReasons={_blockReason}");
                }
                else
                {
                    Tracer.TraceInformation($"GetComponentStatus v2 {Id} returns {resultCode} " +
                                            $"New Status={newStatus} BlockReasons={newBlockReasons} " +
                                            $"Old Status={_status} BlockReasons={_blockReason}");
                }

                _status = newStatus;
                _blockReason = newBlockReasons;
                _availableTiers = newTiers;
                _isStatusAvailable = true;

                return _status;
            }
        }

        /// <summary>
        /// Only four ids can have partial functionality, and every other id gives false.
        /// RestoreSettingsAndData counts when unavailable, and SetPasswordInSettings when blocked
        /// for any reason. Each guardian-mode id counts only when blocked by its own mode flag.
        /// </summary>
        private bool CalcHasPartialFunctionality()
        {
            return Id switch
            {
                FeatureId.RestoreSettingsAndData => !IsAvailable,
                FeatureId.GuardianMode => IsBlockedBy(FeatureBlockReason.ByNoFunctionalityMode),
                FeatureId.GuardianMode_LimitedFunctionality => IsBlockedBy(FeatureBlockReason.ByLimitedFunctionalityMode),
                FeatureId.SetPasswordInSettings => IsBlocked,
                _ => false
            };

        }
    }
}
