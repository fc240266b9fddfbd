/*
 * Classifies an HTTP alert as malicious-URL filtering, antiphishing or other.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public enum HttpAlertType
    {
        MaliciousUrlFiltering, Antiphishing, Other
    }
}
