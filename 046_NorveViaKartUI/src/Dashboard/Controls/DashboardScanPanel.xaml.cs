/*
 * Code-behind for the dashboard scan panel; the constructor only loads the layout defined in XAML,
 * and CS0108 warnings are suppressed for this file.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
using System.Windows.Controls;

namespace NorveVia.Kart.UI.Dashboard.Controls
{
    public sealed partial class DashboardScanPanel : UserControl
    {
        public DashboardScanPanel() => InitializeComponent();
    }
}
#pragma warning restore CS0108 // Member hides inherited member; missing new keyword
