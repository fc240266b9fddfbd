// Moved unchanged out of the left-out evvivo.platform.nativeinterop.cs beside it: the classes of that file that
// stand nowhere else and that the proxy factory names, or whose subscriptions it names (its other classes repeat
// built files or are struct handles nothing names).
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Cf;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
/// <summary>
/// Wraps the native object through BaseProxy and adds no fields of its own.
/// </summary>
class StartupApplicationsManagerProxy : BaseProxy, IStartupApplicationsManager
{
    unsafe internal StartupApplicationsManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        global::System.Collections.Generic.IList<StartupItemDescriptor> global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IStartupApplicationsManager.GetStartupItems(bool @sendAbTestStat) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IStartupApplicationsManager.SetStartupItemEnabled(StartupItemDescriptor @descriptor, bool @isEnabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class StartupApplicationsRegistryProxy : BaseProxy, IStartupApplicationsRegistry
{
    unsafe internal StartupApplicationsRegistryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IStartupApplicationsRegistry.GetScanResult(string @userSid, ref global::System.Collections.Generic.IList<StartupItemDescriptor> @startupItems) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IStartupApplicationsRegistry.SaveScanData(string @userSid, ref global::System.Collections.Generic.IList<StartupItemDescriptor> @startupItems) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class LargeFilesRegistryProxy : BaseProxy, ILargeFilesRegistry
{
    unsafe internal LargeFilesRegistryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        TotalLargeFilesScanResult global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesRegistry.GetTotalScanResult() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<LargeFileInfo> global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesRegistry.GetRecords(global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.FileType @fileType, uint @pageNumber, uint @pageSize, bool @sortAscending, global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.SortType @sortBy) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesRegistry.RemoveRegistryRecord(uint @id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesRegistry.RemoveFile(uint @id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesRegistry.ClearScanData() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesRegistry.GetScanDataStatus(out bool @hasData, out bool @isDataReadByUser) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesRegistry.MarkResultAsReadByUser() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesRegistry.AddFilesToIgnored(global::System.Collections.Generic.IList<uint> @ids) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesRegistry.RemoveFilesFromIgnored(global::System.Collections.Generic.IList<uint> @ids) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<LargeFileInfo> global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesRegistry.GetIgnoredRecords(bool @sortAscending, global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.SortType @sortBy) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class DuplicateFilesRegistryProxy : BaseProxy, IDuplicateFilesRegistry
{
    unsafe internal DuplicateFilesRegistryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TotalDuplicateFilesScanResult global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IDuplicateFilesRegistry.GetTotalScanResult() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.DuplicateFilesGroup> global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IDuplicateFilesRegistry.GetRecords(global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.FileType @fileType, uint @pageNumber, uint @pageSize, bool @sortAscending, global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.SortType @sortBy) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IDuplicateFilesRegistry.RemoveFile(uint @id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IDuplicateFilesRegistry.RemoveRegistryRecord(uint @id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IDuplicateFilesRegistry.IsFileRemovalAllowed(string @filePath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IDuplicateFilesRegistry.RemoveFilesGroupsWithRemovedDuplicates() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IDuplicateFilesRegistry.ClearScanData() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IDuplicateFilesRegistry.GetScanDataStatus(out bool @hasData, out bool @isDataReadByUser) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IDuplicateFilesRegistry.MarkResultAsReadByUser() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class ProblemRepositoryProviderProxy : BaseProxy, IProblemRepositoryProvider
{
    unsafe internal ProblemRepositoryProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.IRegistryProblemRepository global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IProblemRepositoryProvider.GetRegistryProblemRepository() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles.IJunkFileRepository global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IProblemRepositoryProvider.GetJunkFileRepository() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class ProblemRepositoryProviderFactoryProxy : BaseProxy, IProblemRepositoryProviderFactory
{
    unsafe internal ProblemRepositoryProviderFactoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IProblemRepositoryProvider global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IProblemRepositoryProviderFactory.CreateProblemRepositoryProviderForCurrentUser() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IProblemRepositoryProvider global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IProblemRepositoryProviderFactory.CreateFullAccessProblemRepositoryProvider() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement
{
class PerftoolTaskMonitorProxy : BaseProxy, IPerftoolTaskMonitor
{
    unsafe internal PerftoolTaskMonitorProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement.IPerftoolTaskMonitor.SuppressBackgroundTaskStart(global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement.TaskType @taskType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement.IPerftoolTaskMonitor.AllowBackgroundTaskStart(global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement.TaskType @taskType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement.IPerftoolTaskMonitor.GetTaskState(global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement.TaskType @taskType, ref global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement.TaskState @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
class ShellLinkResolverProxy : BaseProxy, IShellLinkResolver
{
    unsafe internal ShellLinkResolverProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ShellLinkInfo global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.IShellLinkResolver.Resolve(string @filePath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
class KsdeBundleInfoProxy : BaseProxy, IKsdeBundleInfo
{
    unsafe internal KsdeBundleInfoProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeBundleInfo.IsKsdeInstalledInBundle() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeBundleInfo.GetKsdeAgreementPath(out string @path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeBundleInfo.GetKsdeKSNAgreementPath(out string @path) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeBundleInfo.AcceptKsdeEula(bool @useKsn) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
class VpnFeatureCheckerProxy : BaseProxy, IVpnFeatureChecker
{
    unsafe internal VpnFeatureCheckerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IVpnFeatureChecker.IsVpnFeatureAllowed() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class ExecutionCallbackProxy : BaseProxy, IExecutionCallback
{
    unsafe internal ExecutionCallbackProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IExecutionCallback.Finished(uint @exitCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl
{
class CurrentTimeProviderProxy : BaseProxy, ICurrentTimeProvider
{
    unsafe internal CurrentTimeProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl.ICurrentTimeProvider.GetCurrentTimeGmt(out global::System.DateTime @currentTime) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
class ParentalControlLocalTimeZoneManagerProxy : BaseProxy, IParentalControlLocalTimeZoneManager
{
    unsafe internal ParentalControlLocalTimeZoneManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IParentalControlLocalTimeZoneManager.IsTimeZoneEqualToSystem(ref bool @isEqual) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IParentalControlLocalTimeZoneManager.SynchronizeWithSystemTimeZone() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class ParentalControlLocalTimeZoneHistoryProxy : BaseProxy, IParentalControlLocalTimeZoneHistory
{
    unsafe internal ParentalControlLocalTimeZoneHistoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IParentalControlLocalTimeZoneHistory.ShouldNotifyAboutStatisticsReset(ref bool @shouldNotify) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IParentalControlLocalTimeZoneHistory.SetNotifiedAboutStatisticsReset() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
class AntiBannerInformationProxy : BaseProxy, IAntiBannerInformation
{
    unsafe internal AntiBannerInformationProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.IAntiBannerInformation.GetPartnerSites(ref global::System.Collections.Generic.IList<string> @partnerSites) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.Cf
{
class PrimaryDomainGetterProxy : BaseProxy, IPrimaryDomainGetter
{
    unsafe internal PrimaryDomainGetterProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Cf.IPrimaryDomainGetter.GetPrimaryDomain(string @url, out string @primaryDomain) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
class RequestTierHandlerProxy : BaseProxy, IRequestTierHandler
{
    unsafe internal RequestTierHandlerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

}

class RequestTierControllerProxy : BaseProxy, IRequestTierController
{
    unsafe internal RequestTierControllerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierController.StartActivation(global::NorveVia.Platform.NativeInterop.Eka.Bl.RequestTier @tier, global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.RequestTierState @state, out IRequestTierHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IRequestTierController.IsRequestAvailable(global::NorveVia.Platform.NativeInterop.Eka.Bl.RequestTier @tier, ref bool @isAvailable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class AutoActivationProxy : BaseProxy, IAutoActivation
{
    unsafe internal AutoActivationProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IAutoActivation.IsAutoActivationInProcess() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IAutoActivation.IsAutoActivationExpected() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class UcpAccountInfoProviderProxy : BaseProxy, IUcpAccountInfoProvider
{
    unsafe internal UcpAccountInfoProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        global::NorveVia.Platform.NativeInterop.Eka.Bl.AccountProfileInfo global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpAccountInfoProvider.GetAccountInfo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class MyAccountInfoProviderProxy : BaseProxy, IMyAccountInfoProvider
{
    unsafe internal MyAccountInfoProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMyAccountInfoProvider.GetMyAccountLogin(ref string @login) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMyAccountInfoProvider.SetMyAccountLogin(string @login) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IMyAccountInfoProvider.SetMyAccountLoginIfINotExist(string @login) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

class UiWarmupObserverProxy : BaseProxy, IUiWarmupObserver
{
    unsafe internal UiWarmupObserverProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUiWarmupObserver.UiWarmupFinished(long @guiPid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan
{
class RegistryProblemRepositoryProxy : BaseProxy, IRegistryProblemRepository
{
    unsafe internal RegistryProblemRepositoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.IRegistryProblemRepository.HasScanResults() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryProblem> global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.IRegistryProblemRepository.GetRegistryProblems() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.IRegistryProblemRepository.ClearRegistryProblems() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.IRegistryProblemRepository.MarkAllRegistryProblemsToFix(bool @mark) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan.IRegistryProblemRepository.HasMoreRegistryProblems() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
public partial class OutdatedBlockingApplicationsMonitorEvents : IOutdatedBlockingApplicationsMonitorEvents
{
    public delegate void OnBlockingApplicationsChangedHandler(uint product, IList<BlockingApplicationInfo> applications);

    /// <summary>
    /// The handler list starts empty and the subscription flag starts at 0, so the first handler
    /// added through the event triggers Subscribe.
    /// </summary>
    unsafe internal OutdatedBlockingApplicationsMonitorEvents()
    {
        m_cleanupFunction = null;
        m_isSubscribed = 0;
    }

    /// <summary>
    /// This sets the flag to 1 as well as storing the cleanup pointer. Once it has run, later adds
    /// never call Subscribe, because the CompareExchange in add only succeeds while the flag is 0.
    /// </summary>
    unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
        m_cleanupFunction = cleanupFunction;
        m_isSubscribed = 1;
    }

    /// <summary>
    /// This always throws NotSupportedException, whatever type T is requested.
    /// </summary>
    public virtual T QueryInterface<T>()
    {
        throw new NotSupportedException();
    }
    
    public event OnBlockingApplicationsChangedHandler OnBlockingApplicationsChangedEvent
    {
        add
        {
            lock (this) { m_OnBlockingApplicationsChangedHandler = (OnBlockingApplicationsChangedHandler)Delegate.Combine(m_OnBlockingApplicationsChangedHandler, value); }
            // The flag goes from 0 to 1 atomically, so Subscribe runs at most once per instance,
            // even when several threads add handlers at the same time. Removing the last handler
            // never resets the flag.
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
            {
                this.Subscribe();
            }
        }
        remove
        {
            lock (this) { m_OnBlockingApplicationsChangedHandler = (OnBlockingApplicationsChangedHandler)Delegate.Remove(m_OnBlockingApplicationsChangedHandler, value); }
            // Keeps the instance reachable until the removal finishes, so finalization cannot run
            // Cleanup while a removal is still in progress.
            System.GC.KeepAlive(this);
        }
    }

    [SpecialName]
    public void raise_OnBlockingApplicationsChangedEvent(uint product, IList<BlockingApplicationInfo> applications)
    {
        // The handler is copied to a local first. A concurrent remove that sets the field to null
        // after the check then cannot cause a null call.
        var handler = m_OnBlockingApplicationsChangedHandler;
        if (handler != null)
        {
            handler(product, applications);
        }

        // Native code may be the only remaining reference to this object. This line keeps it alive
        // until every handler has returned, so cleanup cannot run in the middle of a call.
        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// The bool is marshaled as a single byte for the native caller.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IOutdatedBlockingApplicationsMonitorEvents.OnBlockingApplicationsChanged(uint product, IList<BlockingApplicationInfo> applications)
    {
        // Every handler exception is caught and sent to the shared policy, so none crosses the
        // native boundary. The method returns true whether or not a handler threw.
        try
        {
            this.raise_OnBlockingApplicationsChangedEvent(product, applications);
        }
        catch (Exception e)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        System.GC.KeepAlive(this);
        return true;
    }

    private OnBlockingApplicationsChangedHandler m_OnBlockingApplicationsChangedHandler;

    unsafe private CleanupFunctor* m_cleanupFunction;
    private int m_isSubscribed;

    virtual protected void Subscribe()
    {
    }

    /// <summary>
    /// This is the finalizer path. It runs the same Cleanup as Dispose.
    /// </summary>
    void Destructor()
    {
        Cleanup();
    }

       /// <summary>
       /// Both branches call Cleanup, so native cleanup happens whether the call comes from Dispose
       /// or from finalization.
       /// </summary>
       virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            Cleanup();
        }
        else
        {
            Cleanup();
        }
    }

    /// <summary>
    /// SuppressFinalize runs after cleanup, so the finalizer does not run Cleanup a second time
    /// after an explicit Dispose.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

}

public partial class WeakSettingsBlockingApplicationsMonitorEvents : IWeakSettingsBlockingApplicationsMonitorEvents
{
    /// <summary>
    /// For the weak-settings monitor, the first argument is the weak setting rule id instead of a
    /// product id.
    /// </summary>
    public delegate void OnBlockingApplicationsChangedHandler(uint weakSettingRuleId, IList<BlockingApplicationInfo> applications);

    unsafe internal WeakSettingsBlockingApplicationsMonitorEvents()
    {
        m_cleanupFunction = null;
        m_isSubscribed = 0;
    }

    /// <summary>
    /// Setting the flag to 1 here stops any later add from calling Subscribe.
    /// </summary>
    unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
        m_cleanupFunction = cleanupFunction;
        m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
        throw new NotSupportedException();
    }
    
    public event OnBlockingApplicationsChangedHandler OnBlockingApplicationsChangedEvent
    {
        add
        {
            lock (this) { m_OnBlockingApplicationsChangedHandler = (OnBlockingApplicationsChangedHandler)Delegate.Combine(m_OnBlockingApplicationsChangedHandler, value); }
            // Only the first add that finds the flag at 0 calls Subscribe. Later adds, and adds
            // made after SetCleanupFunction, only extend the handler list.
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
            {
                this.Subscribe();
            }
        }
        remove
        {
            lock (this) { m_OnBlockingApplicationsChangedHandler = (OnBlockingApplicationsChangedHandler)Delegate.Remove(m_OnBlockingApplicationsChangedHandler, value); }
            System.GC.KeepAlive(this);
        }
    }

    [SpecialName]
    public void raise_OnBlockingApplicationsChangedEvent(uint weakSettingRuleId, IList<BlockingApplicationInfo> applications)
    {
        // Taking a local snapshot means a concurrent remove cannot make the delegate null between
        // the check and the call.
        var handler = m_OnBlockingApplicationsChangedHandler;
        if (handler != null)
        {
            handler(weakSettingRuleId, applications);
        }

        // Keeps the instance reachable until all handlers have returned.
        System.GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IWeakSettingsBlockingApplicationsMonitorEvents.OnBlockingApplicationsChanged(uint weakSettingRuleId, IList<BlockingApplicationInfo> applications)
    {
        // Exceptions from handlers go to the shared policy instead of reaching the native caller.
        // The result is always true.
        try
        {
            this.raise_OnBlockingApplicationsChangedEvent(weakSettingRuleId, applications);
        }
        catch (Exception e)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        System.GC.KeepAlive(this);
        return true;
    }

    private OnBlockingApplicationsChangedHandler m_OnBlockingApplicationsChangedHandler;

    unsafe private CleanupFunctor* m_cleanupFunction;
    private int m_isSubscribed;

    virtual protected void Subscribe()
    {
    }

    void Destructor()
    {
        Cleanup();
    }

       /// <summary>
       /// Cleanup runs on both the dispose path and the finalizer path.
       /// </summary>
       virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            Cleanup();
        }
        else
        {
            Cleanup();
        }
    }

    public void Dispose()
    {
        // Finalization is suppressed after Cleanup so that cleanup does not run twice.
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

}

/// <summary>
/// A managed proxy that adds no state of its own. The native object and service locator pointers go
/// straight to BaseProxy.
/// </summary>
class UnwantedProductUninstallLauncherProxy : BaseProxy, IUnwantedProductUninstallLauncher
{
    unsafe internal UnwantedProductUninstallLauncherProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

}

class UnwantedBrowserExtensionUninstallLauncherProxy : BaseProxy, IUnwantedBrowserExtensionUninstallLauncher
{
    unsafe internal UnwantedBrowserExtensionUninstallLauncherProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

}

}
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
public partial class LargeFilesUpdateEvents : ILargeFilesUpdateEvents
{
    /// <summary>
    /// This event carries no arguments. Handlers are only told that the ignored-file set changed.
    /// </summary>
    public delegate void OnIgnoredFilesChangedHandler();

    unsafe internal LargeFilesUpdateEvents()
    {
        m_cleanupFunction = null;
        m_isSubscribed = 0;
    }

    /// <summary>
    /// After this call, adding a handler no longer triggers Subscribe.
    /// </summary>
    unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
        m_cleanupFunction = cleanupFunction;
        m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
        throw new NotSupportedException();
    }
    
    public event OnIgnoredFilesChangedHandler OnIgnoredFilesChangedEvent
    {
        add
        {
            lock (this) { m_OnIgnoredFilesChangedHandler = (OnIgnoredFilesChangedHandler)Delegate.Combine(m_OnIgnoredFilesChangedHandler, value); }
            // Subscribe runs at most once, and only on the first 0-to-1 change of the flag.
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
            {
                this.Subscribe();
            }
        }
        remove
        {
            lock (this) { m_OnIgnoredFilesChangedHandler = (OnIgnoredFilesChangedHandler)Delegate.Remove(m_OnIgnoredFilesChangedHandler, value); }
            System.GC.KeepAlive(this);
        }
    }

    [SpecialName]
    public void raise_OnIgnoredFilesChangedEvent()
    {
        // The snapshot protects against a concurrent remove between the null check and the call.
        var handler = m_OnIgnoredFilesChangedHandler;
        if (handler != null)
        {
            handler();
        }

        // Keeps the object alive while native code is calling into it.
        System.GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool ILargeFilesUpdateEvents.OnIgnoredFilesChanged()
    {
        // No handler exception escapes to native code, and true is returned in every case.
        try
        {
            this.raise_OnIgnoredFilesChangedEvent();
        }
        catch (Exception e)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        System.GC.KeepAlive(this);
        return true;
    }

    private OnIgnoredFilesChangedHandler m_OnIgnoredFilesChangedHandler;

    unsafe private CleanupFunctor* m_cleanupFunction;
    private int m_isSubscribed;

    virtual protected void Subscribe()
    {
    }

    void Destructor()
    {
        Cleanup();
    }

       /// <summary>
       /// Disposal and finalization both end in Cleanup.
       /// </summary>
       virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            Cleanup();
        }
        else
        {
            Cleanup();
        }
    }

    public void Dispose()
    {
        // Finalization is suppressed after explicit disposal, so Cleanup is not repeated by the
        // finalizer.
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

}
}
