/*
 * Binds the MailAv alert control to its view model.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View
{
    public partial class MailAvAlertView : UserControl {
        public MailAvAlertView(MailAvAlertViewModel context) {
            // The guard check runs before InitializeComponent, and the view model is attached
            // after it.
            context.ArgumentIsNotNull(nameof(context));

            InitializeComponent();

            DataContext = context;
        }
    }
}
