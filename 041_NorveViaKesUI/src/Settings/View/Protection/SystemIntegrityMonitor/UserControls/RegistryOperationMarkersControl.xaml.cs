/*
 * Code-behind for a user control that only loads its markup in the constructor; it adds no
 * properties or logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor.UserControls
{
    /// <summary>
    /// Interaction logic for RegistryOperationMarkersControl.xaml
    /// </summary>
    public sealed partial class RegistryOperationMarkersControl : UserControl
    {
        public RegistryOperationMarkersControl()
        {
            InitializeComponent();
        }
    }
}
