using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kart.UI.Services.Balloons
{
    /// <summary>
    /// Never blocks: navigation is always allowed in this client.
    /// </summary>
    public sealed class NavigationLockerService : INavigationLockerService
    {
        public void WaitForNavigationAllowed()
        {
            return;
        }
    }
}
