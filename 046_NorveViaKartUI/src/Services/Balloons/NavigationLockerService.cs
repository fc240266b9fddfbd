/*
 * Navigation locker that never blocks: both wait methods return at once, and navigation is always
 * reported as allowed.
 */
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kart.UI.Services.Balloons
{
    public sealed class NavigationLockerService : INavigationLockerService, INavigationLocker
    {
        public void WaitForNavigationAllowed()
        {
            return;
        }

        public bool IsNavigationAllowed()
        {
            return true;
        }

        public void WaitAllowNavigation()
        {
            return;
        }
    }
}
