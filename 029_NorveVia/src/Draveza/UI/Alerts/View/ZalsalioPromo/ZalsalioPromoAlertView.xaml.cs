/*
 * Code-behind for a WPF alert control that binds its markup to the ZalsalioPromoAlertViewModel
 * passed in; its base class comes from the XAML root element.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.ZalsalioPromo
{
    public partial class ZalsalioPromoAlertView
    {
        /// <summary>
        /// ViewModel resolves through the enclosing namespaces to
        /// NorveVia.Kis.UI.Alerts.ViewModel.
        /// </summary>
        public ZalsalioPromoAlertView(ViewModel.ZalsalioPromo.ZalsalioPromoAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            InitializeComponent();
            // This is set after the markup loads, so the bindings it created re-evaluate against
            // this view model once it is assigned.
            DataContext = viewModel;
        }
    }
}
