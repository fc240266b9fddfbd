/*
 * Checks whether the lifespan in days of the active license falls inside the range chosen by the
 * trial term flag in the restriction. IsSatisfy reads the lifespan from the active license data
 * and returns false when the data or the lifespan is missing. Otherwise it asks
 * TryGetMinMaxLicenseLifespansInDaysForTerm for an inclusive range, and it throws GuardException
 * when the flags have no range. The constants are chained so that the ranges meet with no gaps:
 * 15–29, 30–89, and 90 upward.
 */
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Enums;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Account.Services.Restrictors
{
    public sealed class TrialTermsLicenseRestrictor : LicenseRestrictor
    {
        public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
        {
            if (!CanApply(restrictions)) Guard.Fail($"Unsupported license restriction. Current restrictor: {GetType()}, supported restrictions: {RestrictionsToResolve}");
            var primaryLicenseState = licenseManagerFacadeState.ActiveLicense;
            Guard.IsNotNull(primaryLicenseState, "Primary state is null");
            var licenseCheckData = primaryLicenseState.Data;
            // Without a lifespan there is nothing to compare against a range, so the restriction
            // is treated as not met.
            if (licenseCheckData == null || licenseCheckData.LicenseLifespanInDays == null)
                return false;
            var (minLicenseLifespanInDays, maxLicenseLifespanInDays) = TryGetMinMaxLicenseLifespansInDaysForTerm(restrictions) ?? throw new GuardException($"Unexpected flags: {restrictions} for restrictor {nameof(TrialTermsLicenseRestrictor)}");
            // Both bounds are inclusive. For example, a 45-day lifespan with TrialYearLicenseTerm
            // selects 30..89 and passes, while with TrialMonthLicenseTerm it selects 15..29 and
            // fails.
            return licenseCheckData.LicenseLifespanInDays >= minLicenseLifespanInDays && licenseCheckData.LicenseLifespanInDays <= maxLicenseLifespanInDays;
        }


        /// <summary>
        /// The flags are tested in the order month, year, unlimited, so when several are set the
        /// first one present decides; the method returns null when none is set.
        /// </summary>
        public static (uint minLicenseLifespanInDays, uint maxLicenseLifespanInDays)? TryGetMinMaxLicenseLifespansInDaysForTerm(LicenseRestriction restrictions)
        {
            if (restrictions.HasFlags(LicenseRestriction.TrialMonthLicenseTerm))
                return (MinLicenseLifespanInDaysCurrentPreview, MaxLicenseLifespanInDaysCurrentPreview);
            if (restrictions.HasFlags(LicenseRestriction.TrialYearLicenseTerm))
                return (MinLicenseLifespanInDaysCurrentMonth, MaxLicenseLifespanInDaysCurrentMonth);
            if (restrictions.HasFlags(LicenseRestriction.TrialUnlimitedLicenseTerm))
                return (MinLicenseLifespanInDaysCurrentYear, MaxLicenseLifespanInDaysCurrentYear);
            return null;
        }

        private const uint MinLicenseLifespanInDaysCurrentPreview = 15;
        private const uint MaxLicenseLifespanInDaysCurrentPreview = 29;
        /// <summary>
        /// Each minimum is derived from the previous maximum, so adjacent ranges share no day and
        /// leave no gap.
        /// </summary>
        private const uint MinLicenseLifespanInDaysCurrentMonth = MaxLicenseLifespanInDaysCurrentPreview + 1;
        private const uint MaxLicenseLifespanInDaysCurrentMonth = 89;
        private const uint MinLicenseLifespanInDaysCurrentYear = MaxLicenseLifespanInDaysCurrentMonth + 1;
        /// <summary>
        /// uint.MaxValue makes the top range open-ended.
        /// </summary>
        private const uint MaxLicenseLifespanInDaysCurrentYear = uint.MaxValue;


        protected override LicenseRestriction RestrictionsToResolve => LicenseRestriction.TrialUnlimitedLicenseTerm
            | LicenseRestriction.TrialYearLicenseTerm | LicenseRestriction.TrialMonthLicenseTerm;
    }
}
