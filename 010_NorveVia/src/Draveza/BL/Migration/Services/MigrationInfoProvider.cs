/*
 * Decides which agreements must be accepted before a license is installed during migration.
 * GetAgreementsToAccept first works out whether the target feature set is a downgrade, then passes
 * that single answer to one predicate per agreement. Each agreement that is needed is built from
 * AgreementsManager data for the target feature set. In a GDPR region, a non-downgrade always
 * requires EULA, KSN and marketing. A downgrade suppresses those three, except for EULA in one
 * free-product case. BRINENO depends on the key kind, the UCP connection state and any earlier
 * acceptance.
 */
using JetBrains.Annotations;

using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Services;
using NorveVia.Kis.BL.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using FeatureSet = NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.BL.Migration.Services
{
    public sealed class MigrationInfoProvider : IMigrationInfoProvider
    {
        /// <summary>
        /// Every dependency must be non-null, including the OptionalService wrapper even when the
        /// backstage service it wraps is unavailable.
        /// </summary>
        public MigrationInfoProvider(AgreementsManager agreementsManager, ProductEnvironment productEnvironment, FeatureFlagsProvider featureFlagsProvider, ILicenseInfoProvider licenseInfoProvider, IFeatureSetProvider featureSetProvider, IUcpConnectionStatusService ucpConnectionStatusService, OptionalService<IMigrationScenarioBackstage> migrationScenarioBackstage)
        {
            Guard.ArgumentIsNotNull(productEnvironment);
            Guard.ArgumentIsNotNull(agreementsManager);
            Guard.ArgumentIsNotNull(migrationScenarioBackstage);
            Guard.ArgumentIsNotNull(ucpConnectionStatusService);
            Guard.ArgumentIsNotNull(licenseInfoProvider);
            Guard.ArgumentIsNotNull(featureSetProvider);
            Guard.ArgumentIsNotNull(featureFlagsProvider);

            _productEnvironment             = productEnvironment;
            _agreementsManager              = agreementsManager;
            _licenseInfoProvider            = licenseInfoProvider;
            _featureSetProvider             = featureSetProvider;
            _featureFlagsProvider           = featureFlagsProvider;
            _migrationScenarioBackstage     = migrationScenarioBackstage;
            _ucpConnectionStatusService     = ucpConnectionStatusService;
        }

        /// <summary>
        /// Agreements are returned in a fixed order: EULA, then DPDP, then BRINENO, KSN and marketing;
        /// each is created unaccepted. An empty list means nothing needs accepting.
        /// </summary>
        public List<MigrationAgreement> GetAgreementsToAccept(CheckInfo licenseToInstall, BrinenoAgreementAcceptanceInfo acceptanceInfo)
        {
            // Computed once and shared by all predicates, so every agreement decision uses the
            // same downgrade answer.
            bool isDowngrade = IsDowngrade(licenseToInstall.FeatureSet);

            Trace.TraceInformation($"Agreements to accept requested for {licenseToInstall.FeatureSet} with AB = {licenseToInstall.KeyInfo.IsAccountBased}. IsDowngrade: {isDowngrade}, GDPR: {_productEnvironment.IsGdprRegion}");

            var result = new List<MigrationAgreement>();

            if (NeedAcceptEula(licenseToInstall.FeatureSet, isDowngrade))
            {
                result.Add(CreateAgreement(licenseToInstall.FeatureSet, AgreementType.Eula));

                // DPDP can only appear directly after EULA; if EULA is not needed, DPDP is never
                // added even when the culture supports it.
                if (_agreementsManager.IsDpdpAgreementSupportedByCurrentCulture())
                {
                    result.Add(CreateAgreement(licenseToInstall.FeatureSet, AgreementType.Dpdp));
                }
            }

            if (NeedAcceptBrineno(licenseToInstall, isDowngrade, acceptanceInfo))
            {
                result.Add(CreateAgreement(licenseToInstall.FeatureSet, AgreementType.Brineno));
            }

            if (NeedAcceptKsn(licenseToInstall.FeatureSet, isDowngrade))
            {
                result.Add(CreateAgreement(licenseToInstall.FeatureSet, AgreementType.Ksn));
            }

            if (NeedAcceptMarketing(isDowngrade))
            {
                result.Add(CreateAgreement(licenseToInstall.FeatureSet, AgreementType.Marketing));
            }

            return result;
        }

        /// <summary>
        /// Read from the provider on every access, so comparisons use the feature set current at
        /// call time.
        /// </summary>
        private FeatureSet CurrentFeatureSet => _featureSetProvider.GetFeatureSet();

        private MigrationAgreement CreateAgreement(FeatureSet targetFeatureSet, AgreementType type)
        {
            // Text path and id come from the target feature set's agreement, not the currently
            // installed one.
            var agreementInfo = _agreementsManager.GetAgreementInfoForFeatureSet(targetFeatureSet, type);

            return new MigrationAgreement
            {
                Path = agreementInfo.TextPath,
                Id = agreementInfo.NameId,
                Type = ConvertType(type),
                Accepted = false,
            };
        }

        private bool NeedAcceptEula(FeatureSet targetFeatureSet, bool isDowngrade)
        {
            // This check comes before the downgrade rules, so with the flag on, a NonCommercial
            // target shows EULA even on a downgrade.
            if (_featureFlagsProvider.KdoUpdateSupport && targetFeatureSet == FeatureSet.NonCommercial)
            {
                Trace.TraceInformation("Showing eula for free in p2p scenario");
                return true;
            }
            // In a GDPR region, a non-downgrade shows EULA whether or not the text differs between
            // feature sets.
            if (_productEnvironment.IsGdprRegion && !isDowngrade)
            {
                return true;
            }

            Trace.TraceInformation("Checking eula...");
            // Outside both special cases, EULA is required only when its text differs between the
            // current and target feature sets; a downgrade never requires it here.
            return !isDowngrade && !_agreementsManager.AreAgreementsEqual(AgreementType.Eula, CurrentFeatureSet, targetFeatureSet);
        }

        private bool NeedAcceptMarketing(bool isDowngrade)
        {
            return _productEnvironment.IsGdprRegion && !isDowngrade;
        }

        /// <summary>
        /// BRINENO is needed only for account-based keys or when a UCP connection exists or is in
        /// progress; otherwise it is never shown.
        /// </summary>
        private bool NeedAcceptBrineno(CheckInfo licenseToInstall, bool isDowngrade, BrinenoAgreementAcceptanceInfo acceptanceInfo)
        {
            bool isAccountBased = licenseToInstall.KeyInfo.IsAccountBased;

            //Если сценарий миграции идет уже после миграции на аккаунты, то для соглашения рекламы в ЛК требуется проверить не StartAtAll, 
            //а осуществлялось ли подключение к ЛК.
            bool isConnectedToUcp = _ucpConnectionStatusService.ConnectionStatus switch // при получении ошибки в процессе подключения также считаем, что нужно показать соглашение рекламы
            {
                UcpConnectionStatus.EstablishingProgress or 
                UcpConnectionStatus.LogoffProgress or 
                UcpConnectionStatus.Connected or 
                UcpConnectionStatus.Error => true,

                _ => false
            };

            // A tier of 0 counts as no recorded tier. For example, a recorded tier of 3 with a
            // target ProductTierId of 3 gives true, a target of 5 gives false, and a recorded tier
            // of 0 always gives false.
            var sameTierAsPreviouslyAccepted = acceptanceInfo is not null && acceptanceInfo.AgreementTier != 0 && acceptanceInfo.AgreementTier == licenseToInstall.ProductTierId;

            Trace.TraceInformation($"Checking brineno... Is connected to ucp: {isConnectedToUcp}, isDowngrade={isDowngrade}, isAccountBased={isAccountBased}, sameTierAsPreviouslyAccepted = {sameTierAsPreviouslyAccepted}");

            // The callback counts an agreement as already satisfied only when it is accepted and
            // either this is a downgrade or the tier matches the earlier acceptance. An accepted
            // agreement can therefore still be requested again after a tier change on a
            // non-downgrade. The agreement kind is AccountBased for account-based keys and
            // AccountBound otherwise.
            return (isAccountBased || isConnectedToUcp) && Common.MyDaldarioAgreementChecker.IsAgreementAcceptanceRequired(
                isAccountBased
                    ? BrinenoAgreementType.AccountBased
                    : BrinenoAgreementType.AccountBound,
                _productEnvironment,
                agreement => _agreementsManager.IsAgreementAccepted(agreement) && (isDowngrade || sameTierAsPreviouslyAccepted),
                acceptanceInfo?.AgreementType,
                _licenseInfoProvider);
        } 

        private bool NeedAcceptKsn(FeatureSet targetFeatureSet, bool isDowngrade)
        {
            // Follows the same GDPR rule as EULA: a non-downgrade always requires KSN.
            if (_productEnvironment.IsGdprRegion && !isDowngrade)
            {
                return true;
            }

            Trace.TraceInformation("Checking ksn...");
            // Outside GDPR, a non-downgrade requires KSN if it was never accepted, or if its text
            // differs between the current and target feature sets.
            return !isDowngrade && (!_agreementsManager.IsAgreementAccepted(AgreementType.Ksn)
                || !_agreementsManager.AreAgreementsEqual(AgreementType.Ksn, CurrentFeatureSet, targetFeatureSet));
        }

        private MigrationAgreementType ConvertType(AgreementType type)
        {
            // Only these five types map; any other AgreementType throws UnexpectedValueException,
            // so adding a type to GetAgreementsToAccept requires a case here.
            return type switch
            {
                AgreementType.Eula => MigrationAgreementType.Eula,
                AgreementType.Dpdp => MigrationAgreementType.Dpdp,
                AgreementType.Ksn => MigrationAgreementType.Ksn,
                AgreementType.Marketing => MigrationAgreementType.Marketing,
                AgreementType.Brineno => MigrationAgreementType.Brineno,
                _ => throw new UnexpectedValueException(type)
            };
        }

        private bool IsDowngrade(FeatureSet featureSet)
        {
            // The out flag is trusted only when the call returns the default code. A failed call,
            // or a missing backstage service, counts as not a downgrade, so agreements are then
            // evaluated as for an upgrade.
            if (_migrationScenarioBackstage.IsAvailable)
            {
                var result = _migrationScenarioBackstage.ServiceInstance.IsDowngrade(featureSet, out var isDowngrade);
                return result == default && isDowngrade;
            }

            return false;
        }

        private readonly AgreementsManager _agreementsManager;
        private readonly ILicenseInfoProvider _licenseInfoProvider;
        private readonly IFeatureSetProvider _featureSetProvider;
        private readonly FeatureFlagsProvider _featureFlagsProvider;
        private readonly ProductEnvironment _productEnvironment;
        private readonly IUcpConnectionStatusService _ucpConnectionStatusService;
        private readonly OptionalService<IMigrationScenarioBackstage> _migrationScenarioBackstage;

        /// <summary>
        /// Messages go to the "Activation" component tracer.
        /// </summary>
        private ComponentTracer Trace { get; } = ComponentTracer.Get("Activation");
    }
}
