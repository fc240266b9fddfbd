/*
 * Login request data, adding the entered secret code and the chosen authentication factor.
 */
#nullable enable
namespace NorveVia.UI.Core.Shared.Ucp;

public sealed class UcpLoginData
    : UcpAccountData
{
    public string? SecretCode { get; set; }
    public AuthFactorType ActiveAuthFactor { get; set; }
}
