/*
 * Code-behind for a WPF alert control that binds its markup to the
 * PatchManagementRebootRequiredAlertViewModel passed to the constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.PatchManagement;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.PatchManagement
{
    public partial class PatchManagementRebootRequiredAlertView : UserControl
    {
        public PatchManagementRebootRequiredAlertView(PatchManagementRebootRequiredAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // This is set before InitializeComponent, so bindings see this view model as soon as
            // the markup creates them.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
