/*
 * Code-behind for a balloon control that takes its view model through the constructor, checks it,
 * builds the XAML-defined layout, then binds to it.
 */
using NorveVia.Kis.UI.Balloons.ViewModel.BrinenoLoginBalloon;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.BrinenoLoginBalloons;

/// <summary>
/// BrinenoLoginBalloonView.xaml
/// </summary>
public partial class BrinenoLoginBalloonView : UserControl
{
    public BrinenoLoginBalloonView(BrinenoLoginBaloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context);

        InitializeComponent();

        DataContext = context;
    }
}
