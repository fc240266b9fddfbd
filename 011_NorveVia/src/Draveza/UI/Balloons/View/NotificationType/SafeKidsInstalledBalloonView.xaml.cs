/*
 * Code-behind for a balloon view: after a Guard check on the view model, InitializeComponent loads
 * the XAML and the view model becomes DataContext.
 */
using NorveVia.Kis.UI.Balloons.ViewModel;
using NorveVia.UI.Framework.Guards;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType;

public partial class SafeKidsInstalledBalloonView
{
    public SafeKidsInstalledBalloonView(SafeKidsInstalledBalloonViewModel viewModel)
    {
        Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));

        InitializeComponent();

        DataContext = viewModel;
    }
}
