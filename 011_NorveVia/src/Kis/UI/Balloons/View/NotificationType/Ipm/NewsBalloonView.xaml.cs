/*
 * Code-behind for the news balloon: the XAML layout binds to the view model passed in, which is
 * checked and then set as DataContext once the layout is loaded.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.Ipm;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.Ipm;

/// <summary>
/// Interaction logic for NewsBalloonView.xaml
/// </summary>
public partial class NewsBalloonView : UserControl
{
    public NewsBalloonView(NewsBalloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context);

        InitializeComponent();

        DataContext = context;
    }
}
