/*
 * Code-behind for a dialog built on InteractivityDialog; its constructor only loads the markup,
 * and it adds no logic of its own.
 */
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor
{
    /// <summary>
    /// Interaction logic for FileMonitoringObjectInteractionDialog.xaml
    /// </summary>
    public sealed partial class FileMonitoringObjectInteractionDialog : InteractivityDialog
    {
        public FileMonitoringObjectInteractionDialog()
        {
            InitializeComponent();
        }
    }
}
