/*
 * Code-behind for a WPF alert control whose markup binds to the RunningAppsAlertViewModel passed
 * in.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.PatchManagement;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.PatchManagement
{
    public partial class RunningAppsAlertView : UserControl
    {
        public RunningAppsAlertView(RunningAppsAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // The DataContext is assigned first, so the bindings built from the markup resolve
            // against this view model immediately.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
