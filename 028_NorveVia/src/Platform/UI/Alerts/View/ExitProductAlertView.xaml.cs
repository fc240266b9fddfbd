/*
 * Alert view for the exit-product prompt. It takes its non-null view model as its DataContext
 * before the XAML loads.
 */
using System.Windows.Controls;
using NorveVia.Platform.UI.Alerts.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Alerts.View
{
    public sealed partial class ExitProductAlertView : UserControl
    {
        public ExitProductAlertView(ExitProductAlertViewModel viewModel)
        {
            DataContext = Guard.EnsureArgumentIsNotNull(viewModel);

            InitializeComponent();
        }
    }
}
