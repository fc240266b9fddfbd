/*
 * Code-behind that rejects a null view model and sets it as data context before the markup is
 * built.
 */
namespace NorveVia.Kis.UI.Alerts.View.Hips
{
    using System.Windows.Controls;

    using NorveVia.Kis.UI.Alerts.ViewModel.Hips;

    using NorveVia.UI.Framework.Guards;

    public partial class HipsGroupAlertView : UserControl
    {
        public HipsGroupAlertView(HipsGroupAlertViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel);
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
