/*
 * Gives a feature fixed answers: every availability, visibility, block and partial-functionality
 * query returns false, and AvailableTiers and DisableReason are None. Pushed state is never
 * stored, so these answers never change. UpdateState only packs its arguments into a
 * ComponentStatus so that an error trace can print them.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.ProductFeatures.Details
{
    internal sealed class UnavailableFeature : BaseProductFeature
    {
        public UnavailableFeature(FeatureId id) : base(id)
        {
        }

        /// <summary>
        /// Both IsAvailable and IsBlocked are false, so code that looks for a block reason finds
        /// none here.
        /// </summary>
        public override bool IsAvailable => false;
        public override bool IsSettingsAvailable => false;
        public override bool IsBlockedByUnacceptedBrinenoFeaturesAgreement=> false;
        public override bool IsBlockedByLicenseProvider => false;
        public override bool IsBlockedByCountryRestrictions=> false;
        public override bool IsBlockedByFeatureFlag=> false;
        public override bool IsVisible => false;
        public override bool IsPasswordProtected => false;

        public override bool IsBlocked => false;
        public override bool IsBlockedByTier => false;
        public override bool IsBlockedByMissingBrinenoAccount => false;
        public override bool IsBlockedByRegisteringBrinenoAccount => false;
        public override bool NotInstalled => false;
        public override bool HasPartialFunctionality => false;
        public override bool ShouldShowPromoInPartialFunctionality => false;
        public override bool IsBlockedByNoFunctionalityMode => false;
        public override bool IsBlockedByDowngradeMode => false;
        public override bool IsBlockedBySecurityCenter => false;
        public override bool IsBlockedByUpdaterLevel => false;
        public override bool IsBlockedByMarketplace => false;
        public override TiersAvailability AvailableTiers => TiersAvailability.None;
        public override DisabledFeatureReason DisableReason => DisabledFeatureReason.None;

        /// <summary>
        /// checkWsc is ignored; a license block is never reported.
        /// </summary>
        public override bool IsBlockedByLicense(bool checkWsc = true)
        {
            return false;
        }

        /// <summary>
        /// The pushed state is discarded, and no StateChanged is raised.
        /// </summary>
        public override void UpdateState(Status status, FeatureBlockReason blockReasons, TiersAvailability availableTiers)
        {
            // Block reasons and tiers are cast to uint only to fill the status for its AsString
            // output.
            var componentStatus = new ComponentStatus { Status = status, BlockReasons = (uint)blockReasons, AvailabilityData = (uint)availableTiers };
            Tracer.TraceError($"{nameof(UpdateState)} not supported in {nameof(UnavailableFeature)} ({componentStatus.AsString()})");
        }

        public override bool IsBlockedByLimitedFunctionalityMode => false;

        
    }
}
