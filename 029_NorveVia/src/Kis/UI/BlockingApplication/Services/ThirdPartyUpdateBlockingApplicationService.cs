using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.BlockingApplication.Services
{
    /// <summary>
    /// The blocking applications of a third-party update: the id that scopes every call is the update's product id,
    /// and the calls go to the native outdated-applications blocking-applications monitor.
    /// </summary>
    public sealed class ThirdPartyUpdateBlockingApplicationService : IBlockingApplicationService
    {
        private readonly IOutdatedBlockingApplicationsMonitor _monitor;

        public ThirdPartyUpdateBlockingApplicationService(IOutdatedBlockingApplicationsMonitor monitor)
        {
            Guard.ArgumentIsNotNull(monitor, nameof(monitor));
            _monitor = monitor;
        }

        public event Action<uint, IList<BlockingApplicationInfo>> BlockingApplicationsChanged;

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
