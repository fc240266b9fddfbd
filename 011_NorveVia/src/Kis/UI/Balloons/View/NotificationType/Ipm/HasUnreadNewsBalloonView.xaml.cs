/*
 * Creates the unread-news balloon from its view model: the argument is checked, the XAML content
 * is loaded, and the view model becomes the DataContext for its bindings.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.Ipm;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.Ipm;

/// <summary>
/// Interaction logic for HasUnreadNewsBalloonView.xaml
/// </summary>
public partial class HasUnreadNewsBalloonView : UserControl
{
    public HasUnreadNewsBalloonView(HasUnreadNewsBalloonViewModel viewModel)
    {
        Guard.ArgumentIsNotNull(viewModel);
        InitializeComponent();
        DataContext = viewModel;
    }
}
