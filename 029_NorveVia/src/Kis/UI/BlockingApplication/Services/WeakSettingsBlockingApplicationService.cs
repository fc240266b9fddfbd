using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.BlockingApplication.Services
{
    /// <summary>
    /// The blocking applications of a weak-setting fix: the id that scopes every call is the weak setting rule id,
    /// and the calls go to the native weak-settings blocking-applications monitor.
    /// </summary>
    public sealed class WeakSettingsBlockingApplicationService : IBlockingApplicationService
    {
        private readonly IWeakSettingsBlockingApplicationsMonitor _monitor;

        public WeakSettingsBlockingApplicationService(IWeakSettingsBlockingApplicationsMonitor monitor)
        {
            Guard.ArgumentIsNotNull(monitor, nameof(monitor));
            _monitor = monitor;
        }

        public event Action<uint, IList<BlockingApplicationInfo>> BlockingApplicationsChanged;

        /// <summary>
        /// Passes on the monitor's event for one rule with its current list.
        /// </summary>
        public void OnBlockingApplicationsChanged(uint weakSettingRuleId, IList<BlockingApplicationInfo> applications)
        {
            BlockingApplicationsChanged?.Invoke(weakSettingRuleId, applications);
        }

        public IList<BlockingApplicationInfo> GetBlockingApplications(uint productId)
        {
            IList<BlockingApplicationInfo> applications = null;
            return _monitor.GetBlockingApplications(productId, ref applications) == ResultCode.sOk && applications != null
                ? applications
                : new List<BlockingApplicationInfo>();
        }

        public bool CloseBlockingApplication(uint productId, ulong applicationId)
        {
            return _monitor.CloseBlockingApplication(productId, applicationId) == ResultCode.sOk;
        }

        public bool TerminateAllBlockingApplications(uint productId)
        {
            return _monitor.TerminateAllBlockingApplications(productId) == ResultCode.sOk;
        }
    }
}
