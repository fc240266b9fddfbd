/*
 * Binds the switched alert to its SwithedKsnAlertViewModel, which must be non-null and is set as
 * DataContext before InitializeComponent.
 */
using System.Windows.Controls;
using NorveVia.Ksde.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Alerts.View
{
    public partial class SwitchedKsnAlertView : UserControl
    {
        public SwitchedKsnAlertView(SwithedKsnAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel);

            DataContext = viewModel;

            InitializeComponent();
        }
    }
}
