/*
 * Code-behind for a WPF alert control whose markup binds to the ZalsalioPremiumPromoAlertViewModel
 * given to the constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.ZalsalioPromo;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.ZalsalioPromo
{
    public partial class ZalsalioPremiumPromoAlertView : UserControl
    {
        public ZalsalioPremiumPromoAlertView(ZalsalioPremiumPromoAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            InitializeComponent();
            // This is assigned after InitializeComponent, so the existing bindings refresh against
            // this view model once the DataContext changes.
            DataContext = viewModel;
        }
    }
}
