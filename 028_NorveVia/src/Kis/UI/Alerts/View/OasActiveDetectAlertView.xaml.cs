/*
 * Code-behind that rejects a null view model, builds the markup, and then binds it as the view's
 * data context.
 */
namespace NorveVia.Kis.UI.Alerts.View
{
    using System.Windows.Controls;

    using NorveVia.Kis.UI.Alerts.ViewModel;

    using NorveVia.UI.Framework.Guards;

    public partial class OasActiveDetectAlertView : UserControl
    {
        public OasActiveDetectAlertView(OasActiveDetectAlertViewModel context)
        {
            Guard.ArgumentIsNotNull(context);
            InitializeComponent();
            DataContext = context;
        }
    }
}
