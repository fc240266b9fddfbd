using NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons;
using NorveVia.UI.Framework.Guards;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.TaskBalloons;

public partial class TrafficMonitorBalloonView : UserControl
{
    /// <summary>
    /// Binds the view to its view model after the XAML has loaded.
    /// </summary>
    public TrafficMonitorBalloonView(TrafficMonitorBalloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context, nameof(context));

        InitializeComponent();

        DataContext = context;
    }
}
