using System.Windows;

namespace NorveVia.Kis.UI.Licensing.View
{
    /// <summary>
    /// The notification window that the license notifications launcher shows when the reserved license cannot be activated automatically.
    /// </summary>
    public partial class ReservedLicenseCannotBeAutoActivatedNotificationView : Window
    {
        public ReservedLicenseCannotBeAutoActivatedNotificationView()
        {
            InitializeComponent();
        }
    }
}
