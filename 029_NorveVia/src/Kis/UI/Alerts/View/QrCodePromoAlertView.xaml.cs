/*
 * Binds the QrCodePromo alert control to its view model, which is passed in rather than created
 * here.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View {
    /// <summary>
    /// Interaction logic for QrCodePromoAlertView.xaml
    /// </summary>
    public partial class QrCodePromoAlertView : UserControl {
        public QrCodePromoAlertView(QrCodePromoAlertViewModel viewModel) {
            viewModel.ArgumentIsNotNull(nameof(viewModel));
            InitializeComponent();
            // Attached right after the XAML loads.
            DataContext = viewModel;
        }
    }
}
