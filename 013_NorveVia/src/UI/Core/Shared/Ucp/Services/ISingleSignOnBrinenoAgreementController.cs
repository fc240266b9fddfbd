/*
 * Receives the user's acceptance or rejection of the single sign-on agreement.
 */
namespace NorveVia.UI.Core.Shared.Ucp.Services;

public interface ISingleSignOnBrinenoAgreementController
{
    void OnAgreementAccepted();
    void OnAgreementRejected();
}
