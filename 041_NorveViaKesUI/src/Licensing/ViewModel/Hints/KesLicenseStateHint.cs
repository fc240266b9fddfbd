/*
 * An immutable warning-level hint that records a license's state, invalid reason, subscription
 * flag and day counters. It works out its block status once, when it is built.
 */
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Common;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Hints
{
    public sealed class KesLicenseStateHint : IKesLicenseHint
    {
        public KesLicenseStateHint(
            LicensingState licenseState,
            InvalidReason invalidReason,
            bool isSubscription,
            uint daysTillGraceExpiration,
            uint daysTillBlock)
        {
            LicenseState = licenseState;
            InvalidReason = invalidReason;
            IsSubscription = isSubscription;
            DaysTillGraceExpiration = daysTillGraceExpiration;
            DaysTillBlock = daysTillBlock;
            // Must stay after the assignments above, because GetLicenseBlockStatus reads
            // LicenseState and DaysTillBlock.
            LicenseBlockStatus = GetLicenseBlockStatus();
        }

        public LicensingState LicenseState { get; }

        public InvalidReason InvalidReason { get; }

        public bool IsSubscription { get; }

        public uint DaysTillGraceExpiration { get; }

        public uint DaysTillBlock { get; }

        public KesLicenseBlockStatus LicenseBlockStatus { get; }

        public Severity Severity => Severity.Warning;

        public override string ToString() =>
            $"{GetType().Name} " +
            $"({nameof(Severity)} = {Severity}, " +
            $"{nameof(LicenseState)} = {LicenseState}, " +
            $"{nameof(InvalidReason)} = {InvalidReason})";

        /// <summary>
        /// Only the BaseWillExpire state can produce a block status. DaysTillBlock 0 gives
        /// WillBeBlockedToday, 1 to 8 gives WillBeBlockedSoon, and 9 or more gives None;
        /// DaysTillGraceExpiration plays no part.
        /// </summary>
        private KesLicenseBlockStatus GetLicenseBlockStatus()
        {
            if (LicenseState == LicensingState.LicensingStateBaseWillExpire)
            {
                if (DaysTillBlock == 0)
                {
                    return KesLicenseBlockStatus.WillBeBlockedToday;
                }

                if (DaysTillBlock <= 8)
                {
                    return KesLicenseBlockStatus.WillBeBlockedSoon;
                }
            }

            return KesLicenseBlockStatus.None;
        }
    }
}
