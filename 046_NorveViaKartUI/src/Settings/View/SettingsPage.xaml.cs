using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View;

/// <summary>
/// The page that shows the settings sections in the main window; its view model comes with it from the container.
/// </summary>
public sealed partial class SettingsPage : UserControl
{
    public SettingsPage() => InitializeComponent();
}
