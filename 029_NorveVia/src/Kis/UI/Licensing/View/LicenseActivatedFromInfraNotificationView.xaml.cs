using System.Windows;

namespace NorveVia.Kis.UI.Licensing.View
{
    /// <summary>
    /// The notification window that the license notifications launcher shows once a license has been activated from the infrastructure.
    /// </summary>
    public partial class LicenseActivatedFromInfraNotificationView : Window
    {
        public LicenseActivatedFromInfraNotificationView()
        {
            InitializeComponent();
        }
    }
}
