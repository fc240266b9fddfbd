/*
 * Code-behind that rejects a null view model, builds the markup, and then binds it as data
 * context.
 */
namespace NorveVia.Kis.UI.Alerts.View.Hips
{
    using System.Windows.Controls;

    using NorveVia.Kis.UI.Alerts.ViewModel.Hips;

    using NorveVia.UI.Framework.Guards;

    public partial class FailSafeAlertView : UserControl
    {
        public FailSafeAlertView(FailSafeAlertViewModel context)
        {
            Guard.ArgumentIsNotNull(context);
            InitializeComponent();
            DataContext = context;
        }
    }
}
