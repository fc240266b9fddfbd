/*
 * Blocks the caller until navigation is allowed.
 */
namespace NorveVia.UI.Platform.Services.ViewNavigation
{

public interface INavigationLockerService
{
    void WaitForNavigationAllowed();
}

} // NorveVia.UI.Platform.Services.ViewNavigation
