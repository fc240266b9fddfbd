using NorveVia.UI.Core.Services.SingleSignOn;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

/// <summary>
/// TResultCode is restricted to value types, so each provider flow can use its own result enum.
/// </summary>
public interface IUcpSingleSignOnCallback<in TResultCode> where TResultCode : struct
{
    /// <summary>
    /// Hands the caller a controller for the BRINENO agreement step of single sign-on.
    /// </summary>
    void OnBrinenoAgreementRequested(ISingleSignOnBrinenoAgreementController brinenoAgreementController);

    void OnUisTokenReceived();

    void OnError(IdentityProviderId identityProviderId, TResultCode resultCode);

    void OnProfileCreateRequested(IdentityProviderId identityProviderId, ISingleSignOnProfileCreateController profileCreateController);

    void OnRegistered();
}
