/*
 * Code-behind for a WPF alert control whose markup binds to the TimeZoneChangedAlertViewModel
 * given.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.ParentalControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.ParentalControl
{
    public partial class TimeZoneChangedAlertView : UserControl
    {
        public TimeZoneChangedAlertView(TimeZoneChangedAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            InitializeComponent();
            // This is assigned after the markup loads, so the existing bindings refresh once this
            // DataContext change arrives.
            DataContext = viewModel;
        }
    }
}
