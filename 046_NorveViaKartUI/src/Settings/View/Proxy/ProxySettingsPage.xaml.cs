using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.Proxy;

/// <summary>
/// The page that shows the proxy settings in the main window; its view model comes with it from the container.
/// </summary>
public sealed partial class ProxySettingsPage : UserControl
{
    public ProxySettingsPage() => InitializeComponent();
}
