/*
 * A critical-severity hint that reports why a license is invalid. The constructor stores the
 * reason, license number and days until block. From these it derives a block status and a
 * trial-after-commercial flag.
 */
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Common;
using System;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Hints
{
    public sealed class KesInvalidReasonHint : IKesLicenseHint
    {
        public KesInvalidReasonHint(
            InvalidReason invalidReason,
            String licenseNumber,
            UInt32 daysTillBlock,
            Boolean isBlackListGracePeriod,
            DateTime expirationDate)
        {
            InvalidReason = invalidReason;
            LicenseNumber = licenseNumber;
            DaysTillBlock = daysTillBlock;
            // This must run after InvalidReason and DaysTillBlock are assigned, because
            // GetLicenseBlockStatus reads both properties.
            LicenseBlockStatus = GetLicenseBlockStatus(isBlackListGracePeriod);
            IsAttemptToInstallTrialAfterCommercial =
                KesLicensingHelper.IsAttemptToInstallTrialAfterCommercial(invalidReason, expirationDate);
        }

        public InvalidReason InvalidReason { get; }

        public String LicenseNumber { get; }

        public UInt32 DaysTillBlock { get; }

        public KesLicenseBlockStatus LicenseBlockStatus { get; }

        public Boolean IsAttemptToInstallTrialAfterCommercial { get; }

        #region IKesLicenseHint

        public Severity Severity => Severity.Critical;

        #endregion

        public override String ToString()
        {
            return $"{GetType().Name} ({nameof(Severity)} = {Severity}, {nameof(InvalidReason)} = {InvalidReason})";
        }

        /// <summary>
        /// Only the MwsExists reason has a block status. Without a blacklist grace period it is
        /// Blocked. Within one, zero days left gives BlockedGraceExpired, and for example 3 days
        /// left gives BlockedGracePeriod.
        /// </summary>
        private KesLicenseBlockStatus GetLicenseBlockStatus(Boolean isBlackListGracePeriod)
        {
            if (InvalidReason != InvalidReason.InvalidReason_MwsExists)
                return KesLicenseBlockStatus.None;

            if (!isBlackListGracePeriod)
                return KesLicenseBlockStatus.Blocked;

            return DaysTillBlock == 0
                ? KesLicenseBlockStatus.BlockedGraceExpired
                : KesLicenseBlockStatus.BlockedGracePeriod;
        }
    }
}
