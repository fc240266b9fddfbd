/*
 * WPF user control code-behind whose constructor only loads the XAML-declared content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SalesPitches.Controls
{
    public sealed partial class LicenseExpireNotificationPanel : UserControl
    {
        public LicenseExpireNotificationPanel()
        {
            InitializeComponent();
        }
    }
}
