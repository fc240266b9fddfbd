/*
 * Code-behind for a dialog built on InteractivityDialog; it only loads its markup in the
 * constructor and adds no logic of its own.
 */
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor
{
    /// <summary>
    /// Interaction logic for RegistryMonitoringObjectInteractionDialog.xaml
    /// </summary>
    public sealed partial class RegistryMonitoringObjectInteractionDialog : InteractivityDialog
    {
        public RegistryMonitoringObjectInteractionDialog()
        {
            InitializeComponent();
        }
    }
}
