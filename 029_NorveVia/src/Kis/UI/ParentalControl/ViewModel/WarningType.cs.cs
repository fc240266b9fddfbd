/*
 * Parental-control warning kinds: NoWarning, LicenseProblem or KidSafeIsRunning.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel
{
    public enum WarningType
    {
        NoWarning,
        LicenseProblem,
        KidSafeIsRunning
    }
}
