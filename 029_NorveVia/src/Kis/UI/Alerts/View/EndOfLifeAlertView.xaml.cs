/*
 * Binds the end-of-life alert control to the EndOfLifeAlertViewModel passed in.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View {
    public partial class EndOfLifeAlertView : UserControl {
        public EndOfLifeAlertView(EndOfLifeAlertViewModel context) {
            // The guard check on the view model runs before the XAML is loaded.
            context.ArgumentIsNotNull(nameof(context));

            InitializeComponent();

            DataContext = context;
        }
    }
}
