/*
 * Code-behind for a user control that uses Guard to reject a null view model before loading its
 * XAML. After that it sets the view model as the data context that the XAML bindings read from.
 */
using NorveVia.Ksde.UI.Balloons.ViewModel;
using NorveVia.Ksde.UI.Resources;
using NorveVia.UI.Framework.Guards;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Balloons.View
{
    /// <summary>
    /// Interaction logic for MultipleUnreadNewsBalloonView.xaml
    /// </summary>
    public partial class MultipleUnreadNewsBalloonView : UserControl
    {
        public MultipleUnreadNewsBalloonView(MultipleUnreadNewsBalloonViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));

            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
