/*
 * Declares seven display states for a hard drive list, from loading to promo.
 */
namespace NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel
{
    public enum HardDriveCollectionState
    {
        Loading,
        Empty,
        Single,
        Many,
        Disabled,
        LicenseExpired,
        Promo,
    }
}
