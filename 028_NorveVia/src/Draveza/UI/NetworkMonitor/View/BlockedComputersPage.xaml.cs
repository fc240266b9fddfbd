/*
 * Code-behind for the blocked-computers page; its constructor only builds the UI declared in the
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.NetworkMonitor.View
{
    /// <summary>
    /// Interaction logic for BlockedComputersPage.xaml
    /// </summary>
    public partial class BlockedComputersPage : UserControl
    {
        public BlockedComputersPage()
        {
            this.InitializeComponent();
        }
    }
}
