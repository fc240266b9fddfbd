/*
 * A named navigation-blocking interaction type that only forwards the navigation controllers to
 * its base and adds no behaviour.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    using NorveVia.Ksde.UI.Interactivity;
    using NorveVia.Ksde.UI.Services.ViewNavigation;

    public sealed class KillSwitchUnsupportedOperatingSystemInteractionObject : NavigationBlockingInteractionObject
    {
        public KillSwitchUnsupportedOperatingSystemInteractionObject(NavigationControllers navigationControllers) : base(navigationControllers)
        {
        }
    }
}
