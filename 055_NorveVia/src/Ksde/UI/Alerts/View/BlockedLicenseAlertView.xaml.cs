/*
 * Code-behind for the blocked-license alert: it rejects a null view model, then makes it the
 * DataContext before the XAML is loaded.
 */
using System.Windows.Controls;
using NorveVia.Ksde.UI.Alerts.ViewModel.License;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Alerts.View
{
    public partial class BlockedLicenseAlertView : UserControl
    {
        public BlockedLicenseAlertView(BlockedLicenseAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel);

            DataContext = viewModel;

            InitializeComponent();
        }
    }
}
