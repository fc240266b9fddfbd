/*
 * Builds the state of the page shown after an update, including which agreement links and
 * disclaimers appear, license details, and the list of features to present. The constructor
 * computes nearly all of this once, from the earlier product version, the changed agreements, the
 * region and feature flags. Later changes in those sources are not picked up. The feature list
 * comes from VersionedFeaturesChest, filtered by product type, earlier version and the conditions
 * returned by GetFeatureAvailabilityConditions. After construction, the only state that changes is
 * IsEulaLinkAvailable, which ShowEulaAgreement clears so that the EULA command's enabled check
 * turns false.
 */
namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel
{
    using System;
    using System.Linq;
    using System.Windows.Input;
    using System.Collections.ObjectModel;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Kis.UI.PremiumServices.Services;
    using NorveVia.Kis.UI.Agreements.Tfu.Services;
    using NorveVia.Kis.UI.Agreements.Tfu.Window.Services;
    using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
    using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
    using NorveVia.Platform.UI.Shell.FeatureFlags;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel.VersionsAndFeatures;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class WhatsNewPageViewModel : PageViewModel
    {
        /// <summary>
        /// Read only in GetFeatureAvailabilityConditions, and only for the Daldario product type.
        /// </summary>
        private readonly PremiumFeaturesAvailabilityProvider _premiumFeaturesAvailabilityProvider;
        private readonly FeatureFlagsProvider _featureFlagsProvider;


        /// <summary>
        /// The four services checked by Guard but not stored are used only inside this constructor.
        /// </summary>
        public WhatsNewPageViewModel(
            ITfuController controller,
            OpenWhatsNewLinkService openWhatsNewLinkService,
            AgreementsManager agreementsManager,
            ProductType productType,
            ISilentUpdateService silentUpdateService,
            EkaActiveLicenseStateProvider licenseStateProvider,
            FeatureFlagsProvider featureFlagsProvider,
            PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider) : base(controller)
        {
            // Written to the field directly rather than through the property setter, so the EULA
            // command starts out enabled.
            _isEulaLinkAvailable = true;
            Guard.ArgumentIsNotNull(openWhatsNewLinkService);
            Guard.ArgumentIsNotNull(agreementsManager);
            Guard.ArgumentIsNotNull(silentUpdateService);
            Guard.ArgumentIsNotNull(licenseStateProvider);
            _premiumFeaturesAvailabilityProvider = Guard.EnsureArgumentIsNotNull(premiumFeaturesAvailabilityProvider);
            _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);

            var changedAfterTfuAgreements = agreementsManager.GetChangedAfterTfuAgreements();
            var agreementTypesForRead = agreementsManager.GetTfuAgreementTypesForRead();

            // System.Version comparison: for example, an earlier version of 1.0 against a
            // threshold of 2.0 gives true.
            var isEulaChanged = silentUpdateService.OldProductVersion < Constants.EulaChangedProductVersion;
            // All three must hold: the earlier version is below the threshold, Datasending is
            // among the agreements changed after the update, and the region is not GDPR.
            var isPatFuStatsAccepted = silentUpdateService.OldProductVersion < Constants.FuStatsMovedUnderEulaVersion &&
                changedAfterTfuAgreements.Contains(AgreementType.Datasending) &&
                !agreementsManager.IsGdprRegion;

            // Requires all four: an earlier version below the threshold, a non-GDPR region, the
            // KisFree product and the KdoUpdateSupport flag.
            var isP2PAccepted = silentUpdateService.OldProductVersion < Constants.P2pUpdaterUnderFreeEulaVersion &&
                !agreementsManager.IsGdprRegion &&
                productType == ProductType.KisFree &&
                featureFlagsProvider.KdoUpdateSupport;

            // && binds tighter than ||, so the link shows when Eula is the only agreement to read,
            // or when any of the three version flags is true. With {Eula, Datasending} to read,
            // only the flags can make it visible.
            IsEulaLinkVisible = agreementTypesForRead.Contains(AgreementType.Eula) && agreementTypesForRead.Count == 1 || isEulaChanged || isPatFuStatsAccepted || isP2PAccepted;
            // This parses as (IsEulaLinkVisible && isEulaChanged) || isPatFuStatsAccepted.
            IsEulaDisclaimerVisible = IsEulaLinkVisible && isEulaChanged || isPatFuStatsAccepted;
            // Shown only when the general EULA disclaimer is hidden, so at most one of the two
            // disclaimers appears.
            IsP2pEulaDisclaimerVisible = IsEulaLinkVisible && !IsEulaDisclaimerVisible && isP2PAccepted;
            // Any agreement other than Eula to read enables the separate agreements link. An empty
            // list gives false.
            IsAgreementsForReadLinkVisible = agreementTypesForRead.Any(agreementType => agreementType != AgreementType.Eula);
            ShouldShowTermsAndConditionsChangedDisclaimer = silentUpdateService.IsTermsAndConditionsChanged();
            // The terms-and-conditions notice moves under the EULA only when there is no separate
            // agreements link to place it beside.
            ShouldShowTermsAndConditionsChangedDisclaimerUnderEula = ShouldShowTermsAndConditionsChangedDisclaimer && !IsAgreementsForReadLinkVisible;
            HasAgreementsToAccept = changedAfterTfuAgreements.Any();
            InvalidReason = licenseStateProvider.InvalidReason;
            KeyType = licenseStateProvider.KeyType;
            RemainingDays = licenseStateProvider.RemainingDaysCount;
            HasChangedAgreements = agreementsManager.HasChangedTfuAgreements;
            ExpirationDate = licenseStateProvider.LicenseExpirationDate;
            ProductType = productType;
            OldProductType = silentUpdateService.OldProductType;
            IsTfuFromBB = silentUpdateService.IsUpdatedFromBB;
            // Must run after ProductType is assigned above, because the conditions depend on it.
            FeatureAvailabilityConditions featureConditions = GetFeatureAvailabilityConditions();
            // The results are copied into an ObservableCollection that the page exposes as
            // Features.
            var tfuFeatures = new ObservableCollection<TfuFeature>();
            foreach (var feature in VersionedFeaturesChest.GetFeaturesForUpdate(
                ProductType,
                silentUpdateService.OldProductVersion,
                featureConditions))
                tfuFeatures.Add(feature);
            Features = tfuFeatures;
            // All returns true on an empty sequence, so when no features are found, both
            // IsPromoOnly and IsGenericEnhancementsOnly are true.
            IsPromoOnly = Features.All(f => f == TfuFeature.MoreSecurityFeatures);
            IsGenericEnhancementsOnly = Features.All(f => f == TfuFeature.GenericEnhancements);

            // One trace line records every computed flag, the earlier version and the conditions,
            // so a page's state can be explained from the log.
            Tracer.TraceInformation(
                $"{nameof(IsEulaLinkVisible)}: {IsEulaLinkVisible}; " + $"{nameof(IsEulaDisclaimerVisible)}: {IsEulaDisclaimerVisible};" + $"{nameof(IsP2pEulaDisclaimerVisible)}: {IsP2pEulaDisclaimerVisible};" +
                $"{nameof(IsAgreementsForReadLinkVisible)}: {IsAgreementsForReadLinkVisible}; " +
                $"{nameof(ShouldShowTermsAndConditionsChangedDisclaimer)}: {ShouldShowTermsAndConditionsChangedDisclaimer}; " +
                $"{nameof(ShouldShowTermsAndConditionsChangedDisclaimerUnderEula)}: {ShouldShowTermsAndConditionsChangedDisclaimerUnderEula}; " +
                $"{nameof(Features)}: {string.Join(", ", Features)}; " +
                $"{nameof(InvalidReason)}: {InvalidReason}; " +
                $"{nameof(KeyType)}: {KeyType}; " +
                $"{nameof(RemainingDays)}: {RemainingDays}; " +
                $"{nameof(ExpirationDate)}: {ExpirationDate}; " +
                $"{nameof(DoesExpireToday)}: {DoesExpireToday}; " +
                $"{nameof(HasChangedAgreements)}: {HasChangedAgreements}; " +
                $"{nameof(HasAgreementsToAccept)}: {HasAgreementsToAccept}; " +
                $"{nameof(ProductType)}: {ProductType}; " +
                $"{nameof(OldProductType)}: {OldProductType}; " +
                $"{nameof(IsTfuFromBB)}: {IsTfuFromBB}; " +
                $"{nameof(silentUpdateService.OldProductVersion)}: {silentUpdateService.OldProductVersion};"+
                $"{nameof(featureConditions)}: {featureConditions};");

            // Enabled only while IsEulaLinkAvailable is true. After the first ShowEulaAgreement
            // call, the predicate returns false.
            this.ShowEulaAgreementForRead = new ObservableCommand(this.ShowEulaAgreement, () => this.IsEulaLinkAvailable);
            // The enabled check reads a value fixed at construction.
            this.ShowAgreementsForRead = new DelegateCommand(
                controller.ShowAgreementsForRead,
                () => this.IsAgreementsForReadLinkVisible);

            this.ShowWhatsNew = new NavigateExternalCommand(openWhatsNewLinkService.OpenLink);

            this.Continue = new DelegateCommand(controller.Continue);
        }

        /// <summary>
        /// Combines flags. KisFree or KavFree never get AntiTheftFeature. Daldario always gets
        /// exactly one of PremiumFeature or NonPremiumFeature. For example, Daldario with
        /// anti-theft support and premium services yields AntiTheftFeature | PremiumFeature, while
        /// KisFree yields None.
        /// </summary>
        private FeatureAvailabilityConditions GetFeatureAvailabilityConditions()
        {
            FeatureAvailabilityConditions conditions = FeatureAvailabilityConditions.None;
            if (ProductType.NotIn(ProductType.KisFree, ProductType.KavFree) && _featureFlagsProvider.HasAntiTheftSupport)
            {
                conditions |= FeatureAvailabilityConditions.AntiTheftFeature;
            }

            if (ProductType == ProductType.Daldario)
            {
                // Queries premium availability on every call, so the result reflects the
                // provider's state at construction time.
                conditions |= _premiumFeaturesAvailabilityProvider.GetAvailability().HasPremiumServices
                    ? FeatureAvailabilityConditions.PremiumFeature
                    : FeatureAvailabilityConditions.NonPremiumFeature;
            }

            return conditions;
        }

        public ProductType ProductType { get; set; }

        public ProductType OldProductType { get; set; }

        public bool IsTfuFromBB { get; set; }

        public InvalidReason InvalidReason { get; set; }

        public KeyType KeyType { get; set; }

        public uint RemainingDays { get; }

        /// <summary>
        /// A count of zero remaining days counts as expiring today. Because RemainingDays is
        /// unsigned, it cannot go below zero.
        /// </summary>
        public bool DoesExpireToday => this.RemainingDays == 0;

        public bool IsEulaLinkVisible { get; }

        public bool IsEulaDisclaimerVisible { get; }

        public bool IsP2pEulaDisclaimerVisible { get; }

        public bool IsAgreementsForReadLinkVisible { get; }

        public bool ShouldShowTermsAndConditionsChangedDisclaimer { get; }

        public bool ShouldShowTermsAndConditionsChangedDisclaimerUnderEula { get; }

        public bool HasChangedAgreements { get; }

        public bool HasAgreementsToAccept { get; }

        public DateTime ExpirationDate { get; }

        public ObservableCollection<TfuFeature> Features { get; }

        public bool HasNewFeatures { get; }

        public ICommand ShowEulaAgreementForRead { get; }



        public ICommand ShowAgreementsForRead { get; }

        public ICommand ShowWhatsNew { get; }

        public ICommand Continue { get; }

        public bool IsGenericEnhancementsOnly { get; }

        public bool IsPromoOnly { get; }

        private bool _isEulaLinkAvailable;

        private bool IsEulaLinkAvailable
        {
            get => _isEulaLinkAvailable;
            set => this.SetProperty(ref _isEulaLinkAvailable, value);
        }

        /// <summary>
        /// Clears the availability flag before asking the controller to show the EULA.
        /// </summary>
        private void ShowEulaAgreement()
        {
            IsEulaLinkAvailable = false;
            Controller.ShowAgreementForRead(AgreementType.Eula);
        }
    }
}
