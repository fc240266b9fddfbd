namespace NorveVia.UI.Core.Ucp
{
    using System;
    using Framework.Guards;

    /// <summary>
    /// Parameters for secret code operations.
    /// </summary>
    public sealed class SecretCodeParams
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="maskedPhoneNumber">Masked phone number.</param>
        /// <param name="remainedIncorrectInputCount">Remained incorrect input count.</param>
        /// <param name="secretCodeLength">Expected secret code length.</param>
        /// <param name="secretCodeExpirationTime">Secret code expiration time.</param>
        /// <param name="secretCodeRenewTime">Secret code renew time.</param>
        public SecretCodeParams( string maskedPhoneNumber, uint remainedIncorrectInputCount, uint secretCodeLength, DateTime secretCodeExpirationTime,
                                 DateTime secretCodeRenewTime )
        {
            // Only the phone number is checked. The counts and times are accepted as given.
            Guard.ArgumentIsNotNullOrEmpty( maskedPhoneNumber );

            MaskedPhoneNumber = maskedPhoneNumber;
            RemainedIncorrectInputCount = remainedIncorrectInputCount;
            SecretCodeLength = secretCodeLength;
            SecretCodeExpirationTime = secretCodeExpirationTime;
            SecretCodeRenewTime = secretCodeRenewTime;
        }

        /// <summary>
        /// Gets masked phone number.
        /// </summary>
        public string MaskedPhoneNumber { get; }

        /// <summary>
        /// Gets remained incorrect input count.
        /// </summary>
        public uint RemainedIncorrectInputCount { get; }

        /// <summary>
        /// Gets expected secret code length.
        /// </summary>
        public uint SecretCodeLength { get; }

        /// <summary>
        /// Gets secret code expiration time.
        /// </summary>
        public DateTime SecretCodeExpirationTime { get; }

        /// <summary>
        /// Gets secret code renew time.
        /// </summary>
        public DateTime SecretCodeRenewTime { get; }

        /// <summary>
        /// Gets seconds till renew.
        /// </summary>
        public int SecondsTillRenew => (int) SecretCodeRenewTime.Subtract( DateTime.Now.ToUniversalTime() ).TotalSeconds + 1;
    }
}
