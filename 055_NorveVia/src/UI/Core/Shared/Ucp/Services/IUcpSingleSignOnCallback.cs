/*
 * Single sign-on steps reported to a caller: agreement and profile requests hand over a controller
 * to answer through, alongside token receipt, per-provider errors and registration. TResultCode
 * must be a value type, such as an enum.
 */
using NorveVia.UI.Core.Services.SingleSignOn;

namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    public interface IUcpSingleSignOnCallback<TResultCode> 
        where TResultCode: struct
    {
        void OnBrinenoAgreementRequested(ISingleSignOnBrinenoAgreementController brinenoAgreementController);
        void OnUisTokenReceived();
        void OnError(IdentityProviderId identityProviderId, TResultCode resultCode);

        void OnProfileCreateRequested(IdentityProviderId identityProviderId, ISingleSignOnProfileCreateController profileCreateController);

        void OnRegistered();
    }
}
