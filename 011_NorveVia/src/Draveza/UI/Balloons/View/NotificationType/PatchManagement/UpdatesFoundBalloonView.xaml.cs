using NorveVia.Kis.UI.Balloons.ViewModel.PatchManagement;
using NorveVia.UI.Framework.Guards;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.PatchManagement;

public partial class UpdatesFoundBalloonView : UserControl
{
    /// <summary>
    /// Binds the view to its view model after the XAML has loaded.
    /// </summary>
    public UpdatesFoundBalloonView(UpdatesFoundBalloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context, nameof(context));

        InitializeComponent();

        DataContext = context;
    }
}
