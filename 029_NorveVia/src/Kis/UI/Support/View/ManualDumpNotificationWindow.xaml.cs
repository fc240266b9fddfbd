/*
 * Code-behind for a window whose content comes entirely from its markup.
 */
using System.Windows;

namespace NorveVia.Kis.UI.Support.View
{
	public partial class ManualDumpNotificationWindow : Window
	{
        public ManualDumpNotificationWindow()
        {
            InitializeComponent();
        }
    }
}
