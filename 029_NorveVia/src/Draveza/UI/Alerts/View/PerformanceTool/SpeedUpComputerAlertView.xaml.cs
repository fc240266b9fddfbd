/*
 * Code-behind for a WPF alert control that binds its markup to the SpeedUpComputerAlertViewModel
 * passed to the constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.PerformanceTool;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.PerformanceTool
{
    /// <summary>
    /// Interaction logic for SpeedUpComputerAlertView.xaml
    /// </summary>
    public partial class SpeedUpComputerAlertView : UserControl
    {
        public SpeedUpComputerAlertView(SpeedUpComputerAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // The DataContext is set before InitializeComponent, so every binding the markup
            // creates finds this view model as its source straight away.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
