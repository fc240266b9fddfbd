/*
 * Binds the HTTP scan alert control to its view model.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View
{
    public partial class HttpScanAlertView : UserControl {
        public HttpScanAlertView(HttpScanAlertViewModel context) {
            InitializeComponent();

            // The guard call's return value becomes the DataContext, so the check and the
            // assignment happen in one step after the XAML loads.
            DataContext = context.EnsureArgumentIsNotNull(nameof(context));
        }
    }
}
