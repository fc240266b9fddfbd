/*
 * Binds the alert control to an AvsAlertViewModel handed in by the caller.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View {
    public partial class AvsAlertView : UserControl {
        public AvsAlertView(AvsAlertViewModel context) {
            context.ArgumentIsNotNull(nameof(context));

            InitializeComponent();

            // Assigned after the XAML loads; the created elements still get it because child
            // elements inherit DataContext.
            DataContext = context;
        }
    }
}
