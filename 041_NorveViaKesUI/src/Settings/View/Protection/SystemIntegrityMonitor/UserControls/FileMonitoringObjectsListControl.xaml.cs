/*
 * Code-behind for a user control that loads its markup and exposes a string Header as a dependency
 * property, so callers can set it from markup, bind it or style it.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor.UserControls
{
    /// <summary>
    /// Interaction logic for FileMonitoringObjectsListControl.xaml
    /// </summary>
    public sealed partial class FileMonitoringObjectsListControl : UserControl
    {
        /// <summary>
        /// Registered with a null default and no change callback, so Header reads null until set
        /// and setting it runs no code here.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header),
            typeof(string), typeof(FileMonitoringObjectsListControl), new PropertyMetadata(null));

        public FileMonitoringObjectsListControl()
        {
            InitializeComponent();
        }

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }
    }
}
