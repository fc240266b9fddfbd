using System.Windows;

namespace NorveVia.Kis.UI.Licensing.View
{
    /// <summary>
    /// The notification window that the license notifications launcher shows when the reserved license is not activated.
    /// </summary>
    public partial class ReservedLicenseNotActivatedNotificationView : Window
    {
        public ReservedLicenseNotActivatedNotificationView()
        {
            InitializeComponent();
        }
    }
}
