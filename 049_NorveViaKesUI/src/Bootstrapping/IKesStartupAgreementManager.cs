/*
 * Contract that checks the KSN agreement and returns its approval state.
 */
namespace NorveVia.Kes.UI.Bootstrapping
{
    using Kis.UI.Bootstrapping;

    public interface IKesStartupAgreementManager
    {
        KsnApprovalState CheckKsnAgreement();
    }
}
