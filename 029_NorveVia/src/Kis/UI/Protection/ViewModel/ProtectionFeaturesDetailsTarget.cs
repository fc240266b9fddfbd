/*
 * Names eight protection features or tools that a details view can target.
 */
namespace NorveVia.Kis.UI.Protection.ViewModel;

public enum ProtectionFeaturesDetailsTarget
{
    EssentialProtection,
    Updater,
    ApplicationControl,
    WeakSettings,
    NetworkMonitor,
    ParentalControl,
    RescueDisk,
    WindowsTroubleshooting
}
