/*
 * Code-behind for a WPF alert control that binds its markup to the
 * ExternalHardDriveHealthDegradationAlertViewModel passed in.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.HardDriveHealthMonitor;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.HardDriveHealthMonitor
{
    public partial class ExternalHardDriveHealthDegradationAlertView : UserControl
    {
        public ExternalHardDriveHealthDegradationAlertView(ExternalHardDriveHealthDegradationAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // This is set before InitializeComponent, so each binding the markup creates finds the
            // view model as its source straight away.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
