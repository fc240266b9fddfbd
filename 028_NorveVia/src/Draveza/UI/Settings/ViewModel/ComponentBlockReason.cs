/*
 * Lists why a component can be blocked; Unknown is 0, the value of an unset field.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel
{
    public enum ComponentBlockReason
    {
        Unknown,
        Advertising,
        LicenseTier,
        LicenseState
    }
}
