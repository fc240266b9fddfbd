/*
 * Builds the login-failed balloon's XAML layout and makes the supplied view model its data
 * context.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.BrinenoLoginBalloon;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.BrinenoLoginBalloons;

/// <summary>
/// Interaction logic for BrinenoLoginFailedBalloonView.xaml
/// </summary>
public partial class BrinenoLoginFailedBalloonView : UserControl
{
    public BrinenoLoginFailedBalloonView(BrinenoLoginFailedBalloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context);

        InitializeComponent();

        // Set after InitializeComponent, so the bindings the XAML creates resolve against this
        // view model.
        DataContext = context;
    }
}
