/*
 * Lists the purchase actions the dashboard can offer.
 */
namespace NorveVia.Platform.UI.Shell.Dashboard.ViewModel
{
    public enum DashboardPurchaseActionType
    {
        /// <summary>
        /// Value zero, so an unset field defaults to this.
        /// </summary>
        None,
        Buy,
        Renew,
        UpgradeProtection,
        Resume
    }
}
