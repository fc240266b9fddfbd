/*
 * Code-behind that rejects a null view model and sets it as data context before the markup is
 * built.
 */
namespace NorveVia.Kis.UI.Alerts.View
{
    using System.Windows.Controls;

    using NorveVia.Kis.UI.Alerts.ViewModel;

    using NorveVia.UI.Framework.Guards;

    public partial class FirewallAlertView : UserControl
    {
        public FirewallAlertView(FirewallAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel);
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
