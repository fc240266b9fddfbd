using System.Windows;

namespace NorveVia.Kis.UI.Licensing.View
{
    /// <summary>
    /// The notification window that the license notifications launcher shows when the reserved license has been activated.
    /// </summary>
    public partial class ReservedLicenseActivationSuccessNotificationView : Window
    {
        public ReservedLicenseActivationSuccessNotificationView()
        {
            InitializeComponent();
        }
    }
}
