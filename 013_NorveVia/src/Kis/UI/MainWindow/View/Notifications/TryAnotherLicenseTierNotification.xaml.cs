/*
 * Code-behind for the tier notification control; its constructor loads the XAML-defined layout
 * through InitializeComponent.
 */
using System.Windows.Controls;


namespace NorveVia.Kis.UI.MainWindow.View.Notifications
{
    public partial class TryAnotherLicenseTierNotification : UserControl
    {
        public TryAnotherLicenseTierNotification()
        {
            InitializeComponent();
        }
    }
}
