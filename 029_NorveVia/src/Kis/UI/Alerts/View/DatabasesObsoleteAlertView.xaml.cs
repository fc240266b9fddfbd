/*
 * Sealed code-behind that binds the obsolete-databases alert control to the view model it is
 * given.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View {
    public sealed partial class DatabasesObsoleteAlertView : UserControl {
        public DatabasesObsoleteAlertView(DatabasesObsoleteAlertViewModel context) {
            context.ArgumentIsNotNull(nameof(context));

            InitializeComponent();

            // Assigned after InitializeComponent; WPF DataContext inheritance passes it to the
            // elements already created.
            DataContext = context;
        }
    }
}
