using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.RemediationEngine;

/// <summary>
/// The page that shows the remediation engine settings in the main window; its view model comes with it from the container.
/// </summary>
public sealed partial class RemediationEngineSettingsPage : UserControl
{
    public RemediationEngineSettingsPage() => InitializeComponent();
}
