/*
 * Code-behind for a WPF alert control whose markup binds to the HdpNetworkFoundAlertViewModel
 * passed in.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.HomeDeviceProtection;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.HomeDeviceProtection
{
    public partial class HdpNetworkFoundAlertView : UserControl
    {
        public HdpNetworkFoundAlertView(HdpNetworkFoundAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // The DataContext is assigned first, so the bindings created by InitializeComponent
            // resolve against this view model immediately.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
