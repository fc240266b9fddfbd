/*
 * Code-behind for a user control that only loads its markup in the constructor; it has no
 * properties or logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor.UserControls
{
    /// <summary>
    /// Interaction logic for FileOperationMarkersControl.xaml
    /// </summary>
    public sealed partial class FileOperationMarkersControl : UserControl
    {
        public FileOperationMarkersControl()
        {
            InitializeComponent();
        }
    }
}
