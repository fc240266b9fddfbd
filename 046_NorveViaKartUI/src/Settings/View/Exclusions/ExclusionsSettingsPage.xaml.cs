/*
 * Exclusions settings page code-behind; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.Exclusions;

public sealed partial class ExclusionsSettingsPage : UserControl
{
    public ExclusionsSettingsPage() => InitializeComponent();
}
