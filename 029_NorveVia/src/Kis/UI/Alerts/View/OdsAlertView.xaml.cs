/*
 * Binds the Ods alert control to its view model, with no logic beyond setup.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View
{
    public partial class OdsAlertView : UserControl
    {
        public OdsAlertView(OdsAlertViewModel viewModel) {
            viewModel.ArgumentIsNotNull(nameof(viewModel));

            // Assigned before the XAML is loaded.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
