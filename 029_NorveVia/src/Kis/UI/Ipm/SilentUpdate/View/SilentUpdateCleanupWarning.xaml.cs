using System.Windows;

namespace NorveVia.Kis.UI.Ipm.SilentUpdate.View
{
    /// <summary>
    /// The troubleshooting window shown when an error report is ready after a silent update; its view model is
    /// SilentInstallCleanupWarningViewModel.
    /// </summary>
    public partial class SilentUpdateCleanupWarning : Window
    {
        public SilentUpdateCleanupWarning()
        {
            InitializeComponent();
        }
    }
}
