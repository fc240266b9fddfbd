using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.TypeObjects;

/// <summary>
/// The page that shows the type objects settings in the main window; its view model comes with it from the container.
/// </summary>
public sealed partial class TypeObjectsSettingsPage : UserControl
{
    public TypeObjectsSettingsPage() => InitializeComponent();
}
