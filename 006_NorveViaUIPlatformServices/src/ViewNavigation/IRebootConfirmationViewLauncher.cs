/*
 * Shows a reboot confirmation view and returns a bool result.
 */
namespace NorveVia.UI.Platform.Services.ViewNavigation
{

public interface IRebootConfirmationViewLauncher
{
    bool ShowRebootConfirmationView();
}

} // NorveVia.UI.Platform.Services.ViewNavigation
