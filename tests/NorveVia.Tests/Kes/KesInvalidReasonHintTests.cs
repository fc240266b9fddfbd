using System;
using NorveVia.Kes.UI.Licensing.ViewModel.Hints;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// The error hint of a rejected key: only a key blocked for an existing MWS licence has a block
    /// status (blocked, in grace, grace expired at zero days), and a trial refused after a
    /// commercial key is told by its 1 January 1970 expiration.
    /// </summary>
    public class KesInvalidReasonHintTests
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 12, 0, 0);

        [Theory]
        [InlineData(InvalidReason.InvalidReason_MwsExists, false, 5u, KesLicenseBlockStatus.Blocked)]
        [InlineData(InvalidReason.InvalidReason_MwsExists, true, 5u, KesLicenseBlockStatus.BlockedGracePeriod)]
        [InlineData(InvalidReason.InvalidReason_MwsExists, true, 0u, KesLicenseBlockStatus.BlockedGraceExpired)]
        [InlineData(InvalidReason.InvalidReasonAttemptTrialAfterCommercial, false, 0u, KesLicenseBlockStatus.None)]
        public void OnlyAnMwsBlockHasABlockStatus(InvalidReason reason, bool inBlackListGrace, uint daysTillBlock, KesLicenseBlockStatus expected)
        {
            Assert.Equal(expected, new KesInvalidReasonHint(reason, "N", daysTillBlock, inBlackListGrace, Epoch).LicenseBlockStatus);
        }

        [Theory]
        [InlineData(InvalidReason.InvalidReasonAttemptTrialAfterCommercial, 1970, true)]
        [InlineData(InvalidReason.InvalidReasonAttemptTrialAfterCommercial, 1971, false)]
        [InlineData(InvalidReason.InvalidReason_MwsExists, 1970, false)]
        public void TrialAfterCommercialIsToldByItsReasonAndTheEpochExpiration(InvalidReason reason, int year, bool expected)
        {
            var hint = new KesInvalidReasonHint(reason, "N", 0, false, new DateTime(year, 1, 1, 12, 0, 0));
            Assert.Equal(expected, hint.IsAttemptToInstallTrialAfterCommercial);
        }
    }
}
