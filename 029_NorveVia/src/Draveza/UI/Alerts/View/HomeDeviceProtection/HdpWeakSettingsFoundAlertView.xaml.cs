/*
 * Code-behind for a WPF alert control that binds its markup to the
 * HdpWeakSettingsFoundAlertViewModel given to the constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.HomeDeviceProtection;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.HomeDeviceProtection
{
    public partial class HdpWeakSettingsFoundAlertView : UserControl
    {
        public HdpWeakSettingsFoundAlertView(HdpWeakSettingsFoundAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // This is set before the markup loads, so child elements inherit this view model as
            // their binding source from the start.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
