/*
 * Two calls that disable and then re-enable navigation.
 */
namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor
{
    public interface INavigationController
    {
        void DisableNavigation();
        void EnableNavigation();
    }
}
