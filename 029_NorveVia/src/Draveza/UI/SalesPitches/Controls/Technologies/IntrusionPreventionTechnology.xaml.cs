/*
 * Code-behind for a XAML user control; the constructor does nothing beyond loading markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SalesPitches.Controls.Technologies;

public sealed partial class IntrusionPreventionTechnology : UserControl
{
    public IntrusionPreventionTechnology()
    {
        InitializeComponent();
    }
}
