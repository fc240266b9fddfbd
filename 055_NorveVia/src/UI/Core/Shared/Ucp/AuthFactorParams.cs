/*
 * Holds authentication factor state for a secret code step. The constructor converts the active
 * factor name and the list of available names into AuthFactorType values through StructConverter,
 * and keeps the secret code parameters as given.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

using System.Collections.Generic;

using NorveVia.UI.Core.Shared.Ucp.Services;

public sealed class AuthFactorParams
{
    public AuthFactorParams(string activeAuthFactor, IList<string> availableAuthFactors, SecretCodeParams secretCodeParams)
    {
        ActiveAuthFactor = StructConverter.ConvertToAuthFactorType(activeAuthFactor);
        AvailableAuthFactors = StructConverter.ConvertToAuthFactorType(availableAuthFactors);
        SecretCodeParams = secretCodeParams;
    }
    
    public AuthFactorType ActiveAuthFactor { get; }
    public IList<AuthFactorType> AvailableAuthFactors { get; }

    /// <summary>
    /// This is the only settable member, so the code parameters can be replaced while the factor
    /// values stay fixed after construction.
    /// </summary>
    public SecretCodeParams SecretCodeParams { get; set; }
}
