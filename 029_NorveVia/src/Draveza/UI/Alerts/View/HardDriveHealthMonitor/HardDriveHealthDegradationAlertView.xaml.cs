/*
 * Code-behind for a WPF alert control whose markup binds to the
 * HardDriveHealthDegradationAlertViewModel passed to the constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.HardDriveHealthMonitor;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.HardDriveHealthMonitor
{
    public partial class HardDriveHealthDegradationAlertView : UserControl
    {
        public HardDriveHealthDegradationAlertView(HardDriveHealthDegradationAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // The DataContext is assigned before the markup loads, so bindings resolve against
            // this view model as soon as they are created.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
