/*
 * Code-behind for a WPF alert control whose markup binds to the UpdatesFoundAlertViewModel passed
 * in.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.PatchManagement;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.PatchManagement
{
    public partial class UpdatesFoundAlertView : UserControl
    {
        public UpdatesFoundAlertView(UpdatesFoundAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // This is assigned before the markup loads, so the bindings resolve against this view
            // model the moment they are created.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
