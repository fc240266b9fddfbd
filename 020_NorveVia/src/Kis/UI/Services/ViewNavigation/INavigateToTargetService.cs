/*
 * Navigates to a shell navigation target and passes an extra string parameter along.
 */
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    public interface INavigateToTargetService
    {
        void NavigateToTarget(NavigationTarget navigationTarget, string navigationParameter);
    }
}
