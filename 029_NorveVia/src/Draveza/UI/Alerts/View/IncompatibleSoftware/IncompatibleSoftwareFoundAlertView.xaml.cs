/*
 * Code-behind for a WPF alert control whose markup binds to the
 * IncompatibleSoftwareFoundAlertViewModel passed to the constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.IncompatibleSoftware;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.IncompatibleSoftware
{
    public partial class IncompatibleSoftwareFoundAlertView : UserControl
    {
        public IncompatibleSoftwareFoundAlertView(IncompatibleSoftwareFoundAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            // This is assigned ahead of InitializeComponent, so each binding created by the markup
            // already sees this view model as its source.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
