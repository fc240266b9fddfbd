/*
 * Code-behind for a WPF alert control that binds its markup to the
 * ZalsalioNotUsedPromoAlertViewModel passed in.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.ZalsalioPromo;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.ZalsalioPromo
{
    public partial class ZalsalioNotUsedPromoAlertView : UserControl
    {
        public ZalsalioNotUsedPromoAlertView(ZalsalioNotUsedPromoAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            InitializeComponent();
            // This is set after the markup loads, so the bindings already created re-evaluate
            // against this view model when it arrives.
            DataContext = viewModel;
        }
    }
}
