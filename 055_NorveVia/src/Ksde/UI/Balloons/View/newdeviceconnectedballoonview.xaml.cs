/*
 * Loads the new-device-connected balloon's markup, then makes the supplied view model the source
 * its bindings read from.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;

    public partial class NewDeviceConnectedBalloonView : UserControl
    {
        public NewDeviceConnectedBalloonView(NewDeviceConnectedBalloonViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
