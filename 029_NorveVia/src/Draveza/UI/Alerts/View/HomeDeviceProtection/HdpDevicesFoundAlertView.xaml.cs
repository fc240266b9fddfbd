/*
 * Code-behind for a WPF alert control that binds its markup to the HdpDevicesFoundAlertViewModel
 * given to the constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.HomeDeviceProtection;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.HomeDeviceProtection
{
    public partial class HdpDevicesFoundAlertView : UserControl
    {
        public HdpDevicesFoundAlertView(HdpDevicesFoundAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // This is set ahead of InitializeComponent, so the markup's bindings see the view
            // model when they are built.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
