/*
 * Hosts the exit-product alert as a WPF control that requires its view model when constructed and
 * attaches it as the data context before the markup is built.
 */
using System.Windows.Controls;
using NorveVia.Platform.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Alerts.View.ExitProduct
{
    /// <summary>
    ///     Вью окна закрытия продукта
    /// </summary>
    public partial class ExitProductAlertView : UserControl
    {
        public ExitProductAlertView(ExitProductAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel);
            // Setting the data context before InitializeComponent means the markup's bindings see
            // the view model as soon as its elements are created.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
