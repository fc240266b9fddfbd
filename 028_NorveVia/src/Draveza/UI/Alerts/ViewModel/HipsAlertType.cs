/*
 * Classifies alerts into resource access and everything else, as Other.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public enum HipsAlertType
    {
        ResourceAccess,
        Other
    }
}
