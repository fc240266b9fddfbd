using System.Windows;

namespace NorveVia.Kis.UI.Licensing.View
{
    /// <summary>
    /// The notification window that the license notifications launcher shows when activating the reserved license failed.
    /// </summary>
    public partial class ReservedLicenseActivationFailureNotificationView : Window
    {
        public ReservedLicenseActivationFailureNotificationView()
        {
            InitializeComponent();
        }
    }
}
