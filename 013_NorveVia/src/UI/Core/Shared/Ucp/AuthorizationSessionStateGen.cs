using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// This information could be passed to the <see cref="IAuthorizationSession.RestoreState{T}"/> in case of application restart to restore authorization session state.
    /// For example, on Android, the activity that started authorization flow may be finished due to lack of memory during transition to the second activity to handle captcha.
    /// </summary>
    public sealed class AuthorizationSessionStateGen
    {
        /// <summary>
        /// <see cref="AuthStage"/>
        /// </summary>
        public AuthStage AuthStage { get; set; }

        /// <summary>
        /// <see cref="AuthFailedReason"/>
        /// </summary>
        public AuthFailedReason AuthFailedReason { get; set; }

        /// <summary>
        /// <see cref="AuthFactorDescriptionGen"/>
        /// </summary>
        public Option<AuthFactorDescriptionGen> ActiveAuthFactor { get; set; }

        /// <summary>
        /// <see cref="SemierAvailableFactors"/>
        /// </summary>
        public List<string> AvailableAuthFactors { get; set; } = new List<string>();

        /// <summary>
        /// <see cref="RegistrationPreAuthModeGen"/>
        /// </summary>
        public Option<RegistrationPreAuthModeGen> RegistrationPreAuthMode { get; set; }

        /// <summary>
        /// This value is server time specified in the authentication response envolope. The provider can use this value to check for code expiration. <see cref="OtpParametersGen"/>
        /// </summary>
        public DateTime ServerTime { get; set; }

        /// <summary>
        /// Indicates that captcha challenge required even if <see cref="AuthorizationSessionStateGen.AvailableAuthFactors"/> is not null
        /// </summary>
        public bool CaptchaRequired { get; set; }
    }

    /// <summary>
    /// Represents partially captured OTP parameters
    /// </summary>
    public sealed class OtpParametersGen
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OtpParametersGen"/> class filled with default values
        /// </summary>
        public OtpParametersGen()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OtpParametersGen"/> class
        /// </summary>
        public OtpParametersGen(uint length, DateTime expirationTimestamp, uint remainedInputAttemptsCount, DateTime resendTimestamp, string deliveryTarget)
        {
            // The parameterless constructor and public setters let the state be filled one
            // property at a time when it is restored. That path leaves DeliveryTarget empty and
            // both timestamps at DateTime.MinValue. This constructor sets all five values at once,
            // with no range checks, so a zero length or past timestamps are accepted.
            Length = length;
            ExpirationTimestamp = expirationTimestamp;
            RemainedInputAttemptsCount = remainedInputAttemptsCount;
            ResendTimestamp = resendTimestamp;
            // A null deliveryTarget replaces the string.Empty default, because the property
            // initializer runs before this assignment.
            DeliveryTarget = deliveryTarget;
        }

        /// <summary>
        /// <see cref="OtpParametersGen"/>
        /// </summary>
        public uint Length { get; set; }

        /// <summary>
        /// <see cref="OtpParametersGen"/>
        /// </summary>
        public DateTime ExpirationTimestamp { get; set; }

        /// <summary>
        /// <see cref="OtpParametersGen"/>
        /// </summary>
        public uint RemainedInputAttemptsCount { get; set; }

        /// <summary>
        /// <see cref="OtpParametersGen"/>
        /// </summary>
        public DateTime ResendTimestamp { get; set; }

        /// <summary>
        /// <see cref="OtpParametersGen"/>
        /// </summary>
        public string DeliveryTarget { get; set; } = string.Empty;
    }

    /// <summary>
    /// Represents partially captured TOTP parameters
    /// </summary>
    public sealed class TOtpParametersGen
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TOtpParametersGen"/> class filled with default values
        /// </summary>
        public TOtpParametersGen()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TOtpParametersGen"/> class
        /// </summary>
        public TOtpParametersGen(uint length, uint remainedInputAttemptsCount, DateTime nextRetryTimestamp)
        {
            // Values are stored as given. The parameterless constructor leaves both counts at zero
            // and NextRetryTimestamp at DateTime.MinValue.
            Length = length;
            RemainedInputAttemptsCount = remainedInputAttemptsCount;
            NextRetryTimestamp = nextRetryTimestamp;
        }

        /// <summary>
        /// <see cref="TOtpParameters"/>
        /// </summary>
        public uint Length { get; set; }

        /// <summary>
        /// <see cref="TOtpParameters"/>
        /// </summary>
        public uint RemainedInputAttemptsCount { get; set; }

        /// <summary>
        /// <see cref="TOtpParameters"/>
        /// </summary>
        public DateTime NextRetryTimestamp { get; set; }
    }

    /// <summary>
    /// Represents partially captured 2FA data
    /// </summary>
    public sealed class AuthFactorDescriptionGen
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthFactorDescriptionGen"/> class filled with default values
        /// </summary>
        public AuthFactorDescriptionGen()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthFactorDescriptionGen"/> class
        /// </summary>
        public AuthFactorDescriptionGen(string authFactor, Option<OtpParametersGen> otpParameters, Option<TOtpParametersGen> totpParameters)
        {
            // A null authFactor replaces the string.Empty default. The two options are stored
            // independently, so either, both or neither may have a value.
            AuthFactor = authFactor;
            OtpParameters = otpParameters;
            TotpParameters = totpParameters;
        }

        /// <summary>
        /// <see cref="AuthFactorParamsBase.ActiveAuthFactor"/>
        /// </summary>
        public string AuthFactor { get; set; } = string.Empty;

        /// <summary>
        /// <see cref="OtpParametersGen"/>
        /// </summary>
        public Option<OtpParametersGen> OtpParameters { get; set; }

        /// <summary>
        /// <see cref="TOtpParametersGen"/>
        /// </summary>
        public Option<TOtpParametersGen> TotpParameters { get; set; }
    }

    /// <summary>
    /// Represents partially captured preauth mode for registration
    /// </summary>
    public sealed class RegistrationPreAuthModeGen
    {
        /// <summary>
        /// <see cref="RegistrationPreAuthMode.AvailableAuthFactors"/>
        /// </summary>
        public List<string> AvailableAuthFactors { get; set; } = new List<string>();
    }
}
