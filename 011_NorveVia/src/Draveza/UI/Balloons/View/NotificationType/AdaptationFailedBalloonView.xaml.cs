/*
 * Code-behind for a balloon view: the constructor checks the view model with
 * Guard.ArgumentIsNotNull, loads the XAML layout, then makes the view model the binding source.
 */
using NorveVia.Kis.UI.Balloons.ViewModel;
using NorveVia.UI.Framework.Guards;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType;

public partial class AdaptationFailedBalloonView
{
    public AdaptationFailedBalloonView(AdaptationFailedBalloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context, nameof(context));
        InitializeComponent();
        DataContext = context;
    }
}
