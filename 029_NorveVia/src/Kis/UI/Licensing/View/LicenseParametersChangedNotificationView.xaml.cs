using System.Windows;

namespace NorveVia.Kis.UI.Licensing.View
{
    /// <summary>
    /// The notification window that the license notifications launcher shows when the license parameters change; its view model tells which change.
    /// </summary>
    public partial class LicenseParametersChangedNotificationView : Window
    {
        public LicenseParametersChangedNotificationView()
        {
            InitializeComponent();
        }
    }
}
