/*
 * Binds the reboot-prompt alert control to its view model, which the caller builds and passes in.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View {
    public partial class AskRebootAlertView : UserControl {
        public AskRebootAlertView(AskRebootAlertViewModel askRebootAlertViewModel) {
            askRebootAlertViewModel.ArgumentIsNotNull(nameof(askRebootAlertViewModel));

            // Set before InitializeComponent, so XAML elements inherit it as they are created.
            DataContext = askRebootAlertViewModel;
            InitializeComponent();
        }
    }
}
