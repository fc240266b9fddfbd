using System.Windows;

namespace NorveVia.Platform.UI.SystemInfo.View
{
    /// <summary>
    /// The warning window the view launchers show when Device Guard is on; the products register its
    /// view model with it.
    /// </summary>
    public partial class DeviceGuardWarning : Window
    {
        public DeviceGuardWarning()
        {
            InitializeComponent();
        }
    }
}
