/*
 * The user's decision on an agreement; None is the zero default, meaning no decision.
 */
namespace NorveVia.Ksde.UI.OemWelcome.Service
{
    public enum AgreementAcceptance
    {
        None,
        Accepted,
        Declined
    }
}
