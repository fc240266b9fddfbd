/*
 * Binds the new network alert control to the NewNetworkAlertViewModel it receives.
 */
using NorveVia.Kis.UI.Alerts.ViewModel;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View {
    /// <summary>
    /// Interaction logic for NewNetworkAlertView.xaml
    /// </summary>
    public partial class NewNetworkAlertView : UserControl {
        public NewNetworkAlertView(NewNetworkAlertViewModel viewModel) {
            viewModel.ArgumentIsNotNull(nameof(viewModel));

            // Set before InitializeComponent so elements inherit it as the XAML builds them.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
