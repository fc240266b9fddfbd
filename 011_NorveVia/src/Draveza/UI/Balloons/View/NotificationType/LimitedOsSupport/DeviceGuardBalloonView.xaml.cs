using NorveVia.Kis.UI.Balloons.ViewModel.LimitedOsSupport;
using NorveVia.UI.Framework.Guards;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.LimitedOsSupport;

public partial class DeviceGuardBalloonView : UserControl
{
    /// <summary>
    /// Binds the view to its view model after the XAML has loaded.
    /// </summary>
    public DeviceGuardBalloonView(DeviceGuardBalloonViewModel context)
    {
        Guard.ArgumentIsNotNull(context, nameof(context));

        InitializeComponent();

        DataContext = context;
    }
}
