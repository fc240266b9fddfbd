/*
 * Binds the Oas alert control to its view model.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View {
    public partial class OasAlertView : UserControl {
        public OasAlertView(OasAlertViewModel context) {
            context.ArgumentIsNotNull(nameof(context));

            InitializeComponent();

            // Assigned after loading; the created controls then resolve their bindings against it.
            DataContext = context;
        }
    }
}
