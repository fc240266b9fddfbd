/*
 * Sign-in data that adds the entered secret code and the chosen auth factor.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

public sealed class UcpLoginData : UcpAccountData
{
    public string SecretCode { get; set; }

    public AuthFactorType ActiveAuthFactor { get; set; }
}
