/*
 * Shows a baseline update task, reading its completion and failure straight from the task and
 * opening the baseline update settings view on request.
 */
using System.Threading.Tasks;
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.Kes.UI.Services.Scan.Entities;
using NorveVia.Kis.UI.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public class BaselineUpdateViewModel : SystemIntegrityMonitorViewModelBase
    {
        public BaselineUpdateViewModel(BaselineUpdateTask baselineUpdateTask, IViewNavigator viewNavigator)
            : base(baselineUpdateTask, viewNavigator)
        { }

        /// <summary>
        /// Read on every get, not cached.
        /// </summary>
        public bool IsCompleted { get { return Task.IsCompleted; } }
        public bool IsFailed { get { return Task.IsFailed; } }

        protected override void ShowSettings()
        {
            this.ViewNavigator.ShowBaselineUpdateSettings();
        }
    }
}
