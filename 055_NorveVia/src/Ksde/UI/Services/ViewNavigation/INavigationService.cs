namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
    /// <summary>
    /// Opens the window or view that a navigation target names (tray, toasts, the native side).
    /// </summary>
    public interface INavigationService
    {
        void NavigateToTarget(NavigationTarget navigationTarget, string navigationParameter = null);
    }
}
