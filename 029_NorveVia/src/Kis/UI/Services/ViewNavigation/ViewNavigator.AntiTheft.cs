using NorveVia.Kis.UI.AntiTheft.Services;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// The anti-theft settings request of the settings tile, its command and the promo notification.
    /// </summary>
    public sealed partial class ViewNavigator
    {
        public void ShowAntiTheftSettings() => Container.Resolve<AntiTheftViewLauncher>().ShowAntiTheftSettings();
    }
}
