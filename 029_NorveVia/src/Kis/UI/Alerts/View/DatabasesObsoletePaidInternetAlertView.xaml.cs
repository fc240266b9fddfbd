/*
 * Binds the paid-internet variant of the obsolete-databases alert to its view model.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View {
    public partial class DatabasesObsoletePaidInternetAlertView : UserControl {
        public DatabasesObsoletePaidInternetAlertView(DatabasesObsoletePaidInternetAlertViewModel context) {
            context.ArgumentIsNotNull(nameof(context));

            InitializeComponent();
            // Assigned right after the XAML is loaded; the elements created by InitializeComponent
            // pick it up through inheritance.
            DataContext = context;
        }
    }
}
