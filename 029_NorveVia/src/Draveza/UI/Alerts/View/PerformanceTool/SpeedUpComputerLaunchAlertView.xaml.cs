/*
 * Code-behind for a WPF alert control whose markup binds to the
 * SpeedUpComputerLaunchAlertViewModel given to the constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.PerformanceTool;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.PerformanceTool
{
    /// <summary>
    /// Interaction logic for SpeedUpComputerLaunchAlertView.xaml
    /// </summary>
    public partial class SpeedUpComputerLaunchAlertView : UserControl
    {
        public SpeedUpComputerLaunchAlertView(SpeedUpComputerLaunchAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // This is assigned ahead of InitializeComponent, so the bindings created from the
            // markup see this view model from the start and need no later refresh.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
