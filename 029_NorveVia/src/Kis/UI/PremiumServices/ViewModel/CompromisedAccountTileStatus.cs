/*
 * Compromised account tile states: two enabled outcomes, split by whether numbers were checked,
 * then seven disabled, unauthorized or unavailable states.
 */
namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    public enum CompromisedAccountTileStatus
    {
        HasCheckedNumbers,
        NoCheckedNumbers,
        Disabled,
        Unauthorized,
        NotAcceptedBrinenoAgreement,
        RegisteringBrineno,
        CountryRestrictions,
        LicenseExpired,
        NotAvailable,
    }
}
