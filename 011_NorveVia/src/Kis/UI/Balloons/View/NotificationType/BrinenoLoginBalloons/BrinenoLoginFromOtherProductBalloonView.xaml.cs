/*
 * A balloon control whose constructor first checks the given view model, then loads the XAML
 * layout and assigns the view model as the DataContext its bindings read from.
 */
using NorveVia.Kis.UI.Balloons.ViewModel.BrinenoLoginBalloon;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.BrinenoLoginBalloons;

/// <summary>
/// Interaction logic for BrinenoLoginFromOtherProductBalloonView.xaml
/// </summary>
public partial class BrinenoLoginFromOtherProductBalloonView : UserControl
{
    public BrinenoLoginFromOtherProductBalloonView(BrinenoLoginFromOtherProductBalloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context);

        InitializeComponent();

        DataContext = context;
    }
}
