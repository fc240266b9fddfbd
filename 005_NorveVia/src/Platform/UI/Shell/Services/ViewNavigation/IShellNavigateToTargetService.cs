/*
 * Contract for shell navigation to one target with one parameter, or to several targets with an
 * array of parameters.
 */
namespace NorveVia.Platform.UI.Shell.Services.ViewNavigation
{
    public interface IShellNavigateToTargetService
    {
        void Navigate(NavigationTarget navigationTarget, string navigationParameter);
        void NavigateSeveral(NavigationTarget[] navigationTargets, string[] navigationParameters);
    }
}
