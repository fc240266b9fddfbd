using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Shared.Ucp.Services;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Represents base for two-factor authentication parameters
    /// </summary>
    public abstract class AuthFactorParamsBase
    {
        /// <summary>
        /// The active factor and the whole list are converted from strings to AuthFactorType before
        /// the typed constructor runs, so derived classes only ever see enum values.
        /// </summary>
        protected AuthFactorParamsBase(string activeAuthFactor, IList<string> availableAuthFactors)
            : this(StructConverter.ConvertToAuthFactorType(activeAuthFactor), StructConverter.ConvertToAuthFactorType(availableAuthFactors))
        {
        }

        /// <summary>
        /// Values are stored without checks, so a null list is accepted here.
        /// </summary>
        protected AuthFactorParamsBase(AuthFactorType activeAuthFactor, IList<AuthFactorType> availableAuthFactors)
        {
            ActiveAuthFactor = activeAuthFactor;
            // The list reference is kept as passed, not copied. Later changes the caller makes to
            // that list show through AvailableAuthFactors.
            AvailableAuthFactors = availableAuthFactors;
        }

        /// <summary>
        /// Get currently used authentication factor. See possible values in <see cref="AuthFactorType"/>
        /// </summary>
        public AuthFactorType ActiveAuthFactor { get; }

        /// <summary>
        /// Gets the authentication factors that can be switched to. See possible values in <see cref="AuthFactorType"/>
        /// </summary>
        public IList<AuthFactorType> AvailableAuthFactors { get; }
    }

    /// <summary>
    /// Second step of two-factor authentication - represents request to input a secret code.
    /// This class guarantees that <see cref="AuthFactorParamsBase.ActiveAuthFactor"/> could not take value <see cref="AuthFactorType.TotpRegistrationRequired"/>
    /// </summary>
    public sealed class AuthFactorParams : AuthFactorParamsBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthFactorParams"/> class
        /// </summary>
        /// <param name="activeAuthFactor">See <see cref="AuthFactorParamsBase.ActiveAuthFactor"/></param>
        /// <param name="availableAuthFactors">See <see cref="AuthFactorParamsBase.AvailableAuthFactors"/></param>
        /// <param name="secretCodeParams">Parameters for AuthFactor provided in <paramref name="activeAuthFactor" /></param>
        public AuthFactorParams(string activeAuthFactor, IList<string> availableAuthFactors, SecretCodeParams secretCodeParams)
            : base(activeAuthFactor, availableAuthFactors)
        {
            // A secret code is mandatory here, unlike in AuthFactorParamsWithOptionalSecretCode,
            // where it may be absent.
            SecretCodeParams = Guard.EnsureArgumentIsNotNull(secretCodeParams);
        }

        /// <summary>
        /// Get parameters for received secret code
        /// </summary>
        public SecretCodeParams SecretCodeParams { get; set; }

        /// <summary>
        /// Transparently converts <see cref="AuthFactorParams"/> to <see cref="AuthFactorParamsWithOptionalSecretCode"/>
        /// to simplify migration from <see cref="AuthFactorParams"/> to <see cref="OnSecretCodeRequired2" />
        /// </summary>
        /// <param name="authFactorParams">Authentication factor</param>
        /// <returns>The authentication factor with optional secret code</returns>
        public static implicit operator AuthFactorParamsWithOptionalSecretCode(AuthFactorParams authFactorParams)
        {
            // The conversion keeps the same list reference and goes through the typed constructor,
            // so that constructor's assert applies. Whether the option has a value must match
            // whether the active factor is Email, Phone or Totp. A null argument throws
            // NullReferenceException on the first property access.
            return new AuthFactorParamsWithOptionalSecretCode(authFactorParams.ActiveAuthFactor,
                                                              authFactorParams.AvailableAuthFactors,
                                                              Option.FromReference(authFactorParams.SecretCodeParams));
        }
    }

    /// <summary>
    /// Second step of two-factor authentication - represents request to input a secret code or perform actions to begin OtpType registration by an authenticated user.
    /// <para>When <see cref="AuthFactorParamsBase.ActiveAuthFactor"/> is <see cref="AuthFactorType.Email"/>, <see cref="AuthFactorType.Phone"/> or <see cref="AuthFactorType.Totp"/>, it is necessary to process input of a secret code.</para>
    /// <para>When <see cref="AuthFactorParamsBase.ActiveAuthFactor"/> is <see cref="AuthFactorType.TotpRegistrationRequired"/>, it is required to receive shared secret for registration first, then retrieve a key for OtpType generation.</para>
    /// </summary>
    public sealed class AuthFactorParamsWithOptionalSecretCode : AuthFactorParamsBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthFactorParamsWithOptionalSecretCode"/> class
        /// </summary>
        /// <param name="activeAuthFactor">See <see cref="AuthFactorParamsBase.ActiveAuthFactor"/></param>
        /// <param name="availableAuthFactors">See <see cref="AuthFactorParamsBase.AvailableAuthFactors"/></param>
        /// <param name="secretCodeParams">
        /// <para>Parameters for AuthFactor provided in <paramref name="activeAuthFactor" /></para>
        /// <para>It has a value if <paramref name="activeAuthFactor" /> is one of the list {<see cref="AuthFactorType.Email"/>, <see cref="AuthFactorType.Phone"/>, <see cref="AuthFactorType.Totp"/>}</para>
        /// <para>It has no value if <paramref name="activeAuthFactor" /> is one of the list {<see cref="AuthFactorType.TotpRegistrationRequired"/>}</para>
        /// </param>
        public AuthFactorParamsWithOptionalSecretCode(string activeAuthFactor,
                                                      IList<string> availableAuthFactors,
                                                      Option<SecretCodeParams> secretCodeParams)
            : base(activeAuthFactor, availableAuthFactors)
        {
            // The assert runs after the base constructor, so it checks the converted enum value.
            // Email, Phone and Totp need a secret code, and every other factor needs an empty
            // option. For example, Totp with an empty option fails, and TotpRegistrationRequired
            // with a value fails too.
            Guard.Assert(ActiveAuthFactor.In(AuthFactorType.Email, AuthFactorType.Phone, AuthFactorType.Totp) == secretCodeParams.HasValue);
            SecretCodeParams = secretCodeParams;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthFactorParamsWithOptionalSecretCode"/> class
        /// </summary>
        /// <param name="activeAuthFactor">See <see cref="AuthFactorParamsBase.ActiveAuthFactor"/></param>
        /// <param name="availableAuthFactors">See <see cref="AuthFactorParamsBase.AvailableAuthFactors"/></param>
        /// <param name="secretCodeParams">
        /// <para>Parameters for AuthFactor provided in <paramref name="activeAuthFactor" /></para>
        /// <para>It has a value if <paramref name="activeAuthFactor" /> is one of the list {<see cref="AuthFactorType.Email"/>, <see cref="AuthFactorType.Phone"/>, <see cref="AuthFactorType.Totp"/>}</para>
        /// <para>It has no value if <paramref name="activeAuthFactor" /> is one of the list {<see cref="AuthFactorType.TotpRegistrationRequired"/>}</para>
        /// </param>
        public AuthFactorParamsWithOptionalSecretCode(AuthFactorType activeAuthFactor,
                                                      IList<AuthFactorType> availableAuthFactors,
                                                      Option<SecretCodeParams> secretCodeParams)
            : base(activeAuthFactor, availableAuthFactors)
        {
            // This applies the same pairing rule as the string constructor, to values that need no
            // conversion.
            Guard.Assert(ActiveAuthFactor.In(AuthFactorType.Email, AuthFactorType.Phone, AuthFactorType.Totp) == secretCodeParams.HasValue);
            SecretCodeParams = secretCodeParams;
        }

        /// <summary>
        /// Get parameters for received secret code
        /// <para>It has a value if <see cref="AuthFactorParamsBase.ActiveAuthFactor" /> is one of the list {<see cref="AuthFactorType.Email"/>, <see cref="AuthFactorType.Phone"/>, <see cref="AuthFactorType.Totp"/>}</para>
        /// <para>It has no value if <see cref="AuthFactorParamsBase.ActiveAuthFactor" /> is one of the list {<see cref="AuthFactorType.TotpRegistrationRequired"/>}</para>
        /// </summary>
        public Option<SecretCodeParams> SecretCodeParams { get; set; }
    }
}
