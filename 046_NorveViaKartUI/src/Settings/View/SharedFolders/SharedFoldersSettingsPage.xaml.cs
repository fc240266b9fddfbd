using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.SharedFolders;

/// <summary>
/// The page that shows the shared folders settings in the main window; its view model comes with it from the container.
/// </summary>
public sealed partial class SharedFoldersSettingsPage : UserControl
{
    public SharedFoldersSettingsPage() => InitializeComponent();
}
