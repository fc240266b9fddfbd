/*
 * Binds the password manager install alert to the view model supplied by its creator.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View
{
    public partial class InstallPasswordManagerAlertView : UserControl
    {
        public InstallPasswordManagerAlertView(InstallPasswordManagerAlertViewModel context) {
            context.ArgumentIsNotNull(nameof(context));

            InitializeComponent();

            // Set last; the controls from InitializeComponent pick it up through DataContext
            // inheritance.
            DataContext = context;
        }
    }
}
