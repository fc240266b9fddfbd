/*
 * Binds the OdsRegular alert control to the OdsRegularAlertViewModel supplied by the caller.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View {
    public partial class OdsRegularAlertView : UserControl {
        public OdsRegularAlertView(OdsRegularAlertViewModel viewModel) {
            viewModel.ArgumentIsNotNull(nameof(viewModel));

            // Set ahead of InitializeComponent, so bindings see it as soon as elements exist.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
