/*
 * Three modes; AutomaticMode is 0, so it is the default.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.Service
{
    public enum CompromisedAccountsFunctionalityMode
    {
        AutomaticMode,
        PromoMode,
        OnDemandMode
    }
}
