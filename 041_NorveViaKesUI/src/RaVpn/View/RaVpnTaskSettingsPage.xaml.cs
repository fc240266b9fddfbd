/*
 * Code-behind that only loads this user control's XAML content.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.RaVpn.View;

public partial class RaVpnTaskSettingsPage : UserControl
{
    public RaVpnTaskSettingsPage()
    {
        InitializeComponent();
    }
}
