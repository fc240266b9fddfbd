using NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons;
using NorveVia.UI.Framework.Guards;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskBalloons;

public partial class AntiPhishingTaskBalloonView : UserControl
{
    /// <summary>
    /// Binds the view to its view model after the XAML has loaded.
    /// </summary>
    public AntiPhishingTaskBalloonView(AntiPhishingTaskBalloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context, nameof(context));

        InitializeComponent();

        DataContext = context;
    }
}
