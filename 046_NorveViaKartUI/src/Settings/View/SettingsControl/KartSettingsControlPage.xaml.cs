using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.SettingsControl;

/// <summary>
/// The page that shows the settings control page in the main window; its view model comes with it from the container.
/// </summary>
public sealed partial class KartSettingsControlPage : UserControl
{
    public KartSettingsControlPage() => InitializeComponent();
}
