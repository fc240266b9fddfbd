/*
 * The dashboard view, which passes the activate and deactivate calls it receives on to its
 * DataContext when that object supports them. A flag keeps repeated calls of the same kind from
 * being forwarded twice.
 */
namespace NorveVia.Kes.UI.Dashboard.View
{
    using System.Windows.Controls;
    using NorveVia.Kes.UI.Dashboard.Service;
using NorveVia.Platform.UI.Shell.Dashboard.Services;
using NorveVia.UI.Common;

    /// <summary>
    /// Views for dashboard in KES.
    /// </summary>
    public partial class KesBBDashboardView : UserControl, IDashboardContent, IActivationAware
    {
        private bool _isActivated;

        public KesBBDashboardView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The flag is set even when the DataContext does not support activation, so a later
        /// Activate is still ignored until Deactivate runs.
        /// </summary>
        public void Activate()
        {
            if (_isActivated) return;
            (DataContext as IActivationAware)?.Activate();
            _isActivated = true;
        }

        public void Deactivate()
        {
            if (!_isActivated) return;
            (DataContext as IActivationAware)?.Deactivate();
            _isActivated = false;
        }
    }
}
