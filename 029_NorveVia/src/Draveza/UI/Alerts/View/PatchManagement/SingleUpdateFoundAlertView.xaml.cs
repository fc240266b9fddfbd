/*
 * Code-behind for a WPF alert control that binds its markup to the SingleUpdateFoundAlertViewModel
 * given to the constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.PatchManagement;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.PatchManagement
{
    public partial class SingleUpdateFoundAlertView : UserControl
    {
        public SingleUpdateFoundAlertView(SingleUpdateFoundAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // This is set ahead of InitializeComponent, so child elements inherit this view model
            // as their binding source.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
