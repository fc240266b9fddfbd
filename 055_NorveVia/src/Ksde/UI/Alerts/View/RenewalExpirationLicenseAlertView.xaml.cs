/*
 * Code-behind for the license renewal expiration alert: it rejects a null view model and makes it
 * the DataContext before InitializeComponent runs.
 */
using System.Windows.Controls;
using NorveVia.Ksde.UI.Alerts.ViewModel.License;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Alerts.View
{
    public partial class RenewalExpirationLicenseAlertView : UserControl
    {
        public RenewalExpirationLicenseAlertView(RenewalExpirationLicenseAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel);

            DataContext = viewModel;

            InitializeComponent();
        }
    }
}
