/*
 * Works with the applications that block a given product ID: list them, close one by application
 * ID, or terminate them all. BlockingApplicationsChanged passes the product ID together with the
 * new list.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.BlockingApplication.Services
{
    public interface IBlockingApplicationService
    {
        event Action<uint, IList<BlockingApplicationInfo>> BlockingApplicationsChanged;

        IList<BlockingApplicationInfo> GetBlockingApplications(uint productId);
        bool CloseBlockingApplication(uint productId, ulong applicationId);
        bool TerminateAllBlockingApplications(uint productId);
    }
}
