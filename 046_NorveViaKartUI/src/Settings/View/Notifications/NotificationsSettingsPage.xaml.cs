using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.Notifications;

/// <summary>
/// The page that shows the notifications settings in the main window; its view model comes with it from the container.
/// </summary>
public sealed partial class NotificationsSettingsPage : UserControl
{
    public NotificationsSettingsPage() => InitializeComponent();
}
