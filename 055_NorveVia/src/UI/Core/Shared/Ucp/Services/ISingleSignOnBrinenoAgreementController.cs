/*
 * Two outcomes of the agreement: accepted or rejected.
 */
namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    public interface ISingleSignOnBrinenoAgreementController
    {
        void OnAgreementAccepted();
        void OnAgreementRejected();
    }
}
