/*
 * WPF control whose constructor rejects a null view model, loads the XAML-defined content, then
 * uses that view model as the source for its bindings.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.ZalsalioPromo;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.ZalsalioPromo
{
    public partial class ZalsalioPassKeyPromoAlertView : UserControl
    {
        public ZalsalioPassKeyPromoAlertView(ZalsalioPassKeyPromoAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, null, nameof(viewModel));

            InitializeComponent();
            // Assigned after InitializeComponent, so the elements the markup creates inherit this
            // DataContext and their bindings resolve against the view model.
            DataContext = viewModel;
        }
    }
}
