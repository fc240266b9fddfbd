/*
 * Code-behind for the TrustedMachinesView tab; it only loads its XAML.
 */
#pragma warning disable MA0030

using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.Exclusions.TabViews;

public partial class TrustedMachinesView : UserControl
{
    public TrustedMachinesView()
    {
        InitializeComponent();
    }
}
