/*
 * Hosts an Ipm balloon; the constructor checks the view model, loads the XAML, and assigns the
 * view model as the DataContext.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.Ipm;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.Ipm;

/// <summary>
/// Interaction logic for IpmBalloonView.xaml
/// </summary>
public partial class IpmBalloonView : UserControl
{
    public IpmBalloonView(IpmBalloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context);

        InitializeComponent();

        DataContext = context;
    }
}
