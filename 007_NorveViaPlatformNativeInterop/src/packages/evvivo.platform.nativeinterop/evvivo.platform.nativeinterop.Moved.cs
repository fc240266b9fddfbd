// Moved unchanged out of the left-out evvivo.platform.nativeinterop.cs beside it: the classes of that file that
// stand nowhere else and that the proxy factory names (its other classes repeat built files, need interfaces
// and records no file holds, or are sinks and struct handles nothing names).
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
