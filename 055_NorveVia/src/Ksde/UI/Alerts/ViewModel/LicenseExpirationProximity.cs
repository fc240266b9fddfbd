/*
 * Distance to a license's expiry: today, tomorrow, or a number of days.
 */
namespace NorveVia.Ksde.UI.Alerts.ViewModel
{
    public enum LicenseExpirationProximity
    {
        Today,
        Tomorrow,
        Days,
    }
}
