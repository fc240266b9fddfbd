/*
 * Hosts the activation alert UI: it rejects a null view model and makes it the data context before
 * the XAML is loaded.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View
{
    public partial class ActivationAlertView : UserControl
    {
        public ActivationAlertView(ActivationAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel);
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
