namespace NorveVia.UI.Core.Ucp
{
    using System;
    using Framework.Extensions.Enums;
    using NorveVia.UI.Core.Shared.Ucp;

    /// <summary>
    /// Registration profile data.
    /// </summary>
    public sealed class UcpAccountRegistrationData : UcpAccountData
    {
        /// <summary>
        /// Registration account acceptance flags.
        /// </summary>
        [Flags]
        public enum AcceptanceFlags : uint
        {
            /// <summary>
            /// None.
            /// </summary>
            None = 0,

            /// <summary>
            /// AdCompliance.
            /// </summary>
            AdCompliance = 0x1,

            /// <summary>
            /// Accepted Term of Usage.
            /// </summary>
            AcceptedTermOfUsage = 0x2,

            /// <summary>
            /// Corporate Account.
            /// </summary>
            IsCorporateAccount = 0x4,

            /// <summary>
            /// Region Selected.
            /// </summary>
            IsRegionSelected = 0x8,

            /// <summary>
            /// Password generated.
            /// </summary>
            IsPasswordGenerated = 0x10,
        }

        /// <summary>
        /// Gets or sets as two-letter country code.
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets registration profile locale.
        /// </summary>
        public string Locale { get; set; }

        /// <summary>
        /// Gets or sets ad compliance.
        /// </summary>
        public bool AdCompliance { get; set; }

        /// <summary>
        /// Accepted Term of Usage.
        /// </summary>
        public bool AcceptedTermOfUsage { get; set; }

        /// <summary>
        /// Gets or sets whether registration account is corporate.
        /// </summary>
        public bool IsCorporateAccount { get; set; }

        /// <summary>
        /// Gets or sets whether region selected.
        /// </summary>
        public bool IsRegionSelected { get; set; }

        /// <summary>
        /// Gets or sets whether password generated.
        /// </summary>
        public bool IsPasswordGenerated { get; set; }

        /// <summary>
        /// Gets or sets registration flags.
        /// </summary>
        public AcceptanceFlags Flags
        {
            // Built fresh from the five bool properties on every read, so the flags and the bools
            // cannot drift apart.
            get
            {
                AcceptanceFlags flags = AcceptanceFlags.None;
                if( AdCompliance )
                {
                    flags |= AcceptanceFlags.AdCompliance;
                }

                if( AcceptedTermOfUsage )
                {
                    flags |= AcceptanceFlags.AcceptedTermOfUsage;
                }

                if( IsCorporateAccount )
                {
                    flags |= AcceptanceFlags.IsCorporateAccount;
                }

                if( IsRegionSelected )
                {
                    flags |= AcceptanceFlags.IsRegionSelected;
                }

                if( IsPasswordGenerated )
                {
                    flags |= AcceptanceFlags.IsPasswordGenerated;
                }

                return flags;
            }

            set
            {
                // Every bool is overwritten, so a bit that is missing clears its property. Bits
                // outside the five defined values are dropped. For example, 0x12 sets only
                // AcceptedTermOfUsage and IsPasswordGenerated, and 0x32 reads back as 0x12.
                AdCompliance = EnumOperations.HasFlag( (uint) value, AcceptanceFlags.AdCompliance );
                AcceptedTermOfUsage = EnumOperations.HasFlag( (uint) value, AcceptanceFlags.AcceptedTermOfUsage );
                IsCorporateAccount = EnumOperations.HasFlag( (uint) value, AcceptanceFlags.IsCorporateAccount );
                IsRegionSelected = EnumOperations.HasFlag( (uint) value, AcceptanceFlags.IsRegionSelected );
                IsPasswordGenerated = EnumOperations.HasFlag( (uint) value, AcceptanceFlags.IsPasswordGenerated );
            }
        }

        /// <summary>
        /// Gets or sets registration account owner name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets registration account owner surname.
        /// </summary>
        public string Surname { get; set; }

        /// <summary>
        /// Buying place.
        /// </summary>
        public BuyPlace BuyPlace { get; set; }

        /// <summary>
        /// Converts account data to string.
        /// </summary>
        /// <returns>String with profile data.</returns>
        public override string ToString() =>
            $"Login: {Login.ToSensitiveTracesRepresentation()}, " +
            $"PasswordLength: {Password?.Length ?? 0}, " +
            $"Captcha: '{RecognizedCaptcha}', " +
            $"CountryCode: '{CountryCode}', " +
            $"Locale: '{Locale}', " +
            $"AdCompliance: {AdCompliance}, " +
            $"AcceptedTermOfUsage: {AcceptedTermOfUsage}, " +
            $"IsCorporateAccount: {IsCorporateAccount}, " +
            $"IsRegionSelected: {IsRegionSelected}, " +
            $"IsPasswordGenerated: {IsPasswordGenerated}";
    }
}
