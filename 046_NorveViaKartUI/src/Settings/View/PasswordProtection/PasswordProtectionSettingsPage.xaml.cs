using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.PasswordProtection;

/// <summary>
/// The page that shows the password protection settings in the main window; its view model comes with it from the container.
/// </summary>
public sealed partial class PasswordProtectionSettingsPage : UserControl
{
    public PasswordProtectionSettingsPage() => InitializeComponent();
}
