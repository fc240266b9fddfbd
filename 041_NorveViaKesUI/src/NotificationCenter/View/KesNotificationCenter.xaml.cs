/*
 * Code-behind for the notification center control; it only initializes its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.NotificationCenter.View
{
    public partial class KesNotificationCenter : UserControl
    {
        public KesNotificationCenter()
        {
            InitializeComponent();
        }
    }
}
