/*
 * Code-behind for a balloon view whose constructor runs a Guard check on the view model, loads its
 * XAML through InitializeComponent, then assigns the view model as DataContext.
 */
using NorveVia.Kis.UI.Balloons.ViewModel;
using NorveVia.UI.Framework.Guards;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType;

public partial class SafeKidsProtectedByPasswordBalloonView
{
    public SafeKidsProtectedByPasswordBalloonView(SafeKidsProtectedByPasswordBalloonViewModel viewModel)
    {
        Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));

        InitializeComponent();

        DataContext = viewModel;
    }
}
