using NorveVia.Kis.UI.Balloons.ViewModel.PatchManagement;
using NorveVia.UI.Framework.Guards;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.PatchManagement;

public partial class UpdatesInstalledBalloonView : UserControl
{
    /// <summary>
    /// Binds the view to its view model after the XAML has loaded.
    /// </summary>
    public UpdatesInstalledBalloonView(UpdatesInstalledBalloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context, nameof(context));

        InitializeComponent();

        DataContext = context;
    }
}
