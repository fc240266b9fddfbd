using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Settings.ViewModel.Notifications
{
    /// <summary>
    /// The view model the module registers with the notifications settings page. The page binds
    /// to nothing of it.
    /// </summary>
    public sealed class NotificationsSettingsViewModel : BaseViewModel
    {
    }
}
