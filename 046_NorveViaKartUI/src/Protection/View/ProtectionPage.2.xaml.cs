/*
 * Code-behind for the protection page itself; it only loads the XAML layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kart.UI.Protection.View;

public sealed partial class ProtectionPage : UserControl
{
    public ProtectionPage()
    {
        InitializeComponent();
    }
}
