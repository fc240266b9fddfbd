/*
 * Contract for asking whether navigation is allowed now, and a call that waits until navigation is
 * allowed.
 */
namespace NorveVia.Platform.UI.Shell.Services.ViewNavigation
{
    public interface INavigationLocker
    {
        bool IsNavigationAllowed();
        void WaitAllowNavigation();
    }
}
