/*
 * Attaches a BrowserPluginsInstallationAlertViewModel to the alert control; the view keeps no
 * state of its own.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View {
    public partial class BrowserPluginsInstallationAlertView : UserControl {
        public BrowserPluginsInstallationAlertView(BrowserPluginsInstallationAlertViewModel viewModel) {
            viewModel.ArgumentIsNotNull(nameof(viewModel));

            // Set ahead of InitializeComponent so bindings find it from the start.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
