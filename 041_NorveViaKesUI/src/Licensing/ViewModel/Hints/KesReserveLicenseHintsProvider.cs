/*
 * Builds hints about the reserve license of one license instance, chosen by the primary flag and
 * slot id. It reads the current state through the base class's state provider. It returns nothing
 * when the instance has no reserve license. Otherwise it gathers an optional limit-exceeded hint
 * and an optional invalid-reason hint and drops the empty ones.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enums;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Hints
{
    public sealed class KesReserveLicenseHintsProvider : KesLicenseHintsProvider
    {
        public KesReserveLicenseHintsProvider(KesLicenseStateProvider licenseStateProvider) :
            base(licenseStateProvider)
        {
        }

        public override IEnumerable<IKesLicenseHint> GetLicenseHints(bool isPrimary, string slotId)
        {
            CheckLicensesInfo licenseState = LicenseStateProvider.GetLicenseState();
            CheckLicenseInstanceInfo checkLicenseInstanceInfo = licenseState.GetCheckLicenseInstanceInfo(isPrimary, slotId);
            CheckInfoT reserveLicenseCheckInfo = checkLicenseInstanceInfo.ReserveLicenseCheckInfo;
            // Without a reserve license, neither the limit nor the invalid-reason check runs.
            if (!reserveLicenseCheckInfo.HasLicense())
            {
                return Enumerable.Empty<IKesLicenseHint>();
            }

            IEnumerable<Option<IKesLicenseHint>> hints = GetLicenseHints(reserveLicenseCheckInfo, checkLicenseInstanceInfo.LicensingState);
            return hints.Where(licenseHint => licenseHint.HasValue).Select(licenseHint => licenseHint.Value);
        }

        /// <summary>
        /// Deferred iterator; the limit-exceeded check always comes before the invalid-reason
        /// check, so the hint order follows.
        /// </summary>
        private static IEnumerable<Option<IKesLicenseHint>> GetLicenseHints(CheckInfoT reserveLicenseCheckInfo, uint licensingState)
        {
            yield return GetLimitExceeded(licensingState);
            yield return GetInvalidReason(reserveLicenseCheckInfo, licensingState);
        }

        private static Option<IKesLicenseHint> GetInvalidReason(CheckInfoT checkInfo, uint licensingState)
        {
            // A valid reserve license produces no invalid-reason hint.
            if (checkInfo.InvalidReason == InvalidReason.Valid)
            {
                return Option<IKesLicenseHint>.None;
            }

            // For a ticket key with an empty license id, this is the masked activation code.
            string licenseNumber = KesLicensingHelper.GetLicenseNumber(checkInfo.KeyInfo);
            // The trial-after-commercial bit of the instance's state does not suppress the hint
            // here; it is passed on so the hint itself can mark the error as one to ignore.
            bool isTargetForIgnoringError =
                licensingState.HasFlag(LicensingState.LicensingStateChangeTrialAfterCommercial);

            KesInvalidReasonHint hint = new KesInvalidReasonHint(checkInfo.InvalidReason,
                licenseNumber, checkInfo.DaysTillRemoval,
                isTargetForIgnoringError,
                checkInfo.LicenseExpiration);

            return Option.FromReference<IKesLicenseHint>(hint);
        }
    }
}
