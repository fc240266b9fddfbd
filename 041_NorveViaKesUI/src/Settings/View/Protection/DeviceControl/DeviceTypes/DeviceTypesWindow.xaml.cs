namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    /// <summary>
    /// Interaction logic for DeviceTypesWindow.xaml
    /// </summary>
    public partial class DeviceTypesWindow
    {
        /// <summary>
        /// Builds an empty window; the XAML declares no content.
        /// </summary>
        public DeviceTypesWindow()
        {
            InitializeComponent();
        }
    }
}
