/*
 * Decides whether a HIPS file alert was caused by an AI agent application, and which agent group
 * that application belongs to. Chain alerts walk the process ancestry through
 * InfoByUniquePidProvider and check each application's grandparent against the AI agents group id.
 * Other alerts scan the group path carried by the alert itself. GetAiAgentInfo then looks up the
 * found group through the same application-control session to get its name. The class is
 * registered as a singleton, so the single session created in the constructor serves every call.
 * For SECLite no session exists, and detection always returns false.
 */
#nullable enable
namespace NorveVia.Kis.UI.Alerts.Services
{
    using System.Collections.Generic;
    using DependencyInjection;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
    using NorveVia.Platform.NativeInterop.Enums.Hips;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.UI.Shell.AiAgentsControl;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Framework.Extensions.Enums;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC.Lifetime;
    using NorveVia.UI.Framework.IoC.Modularity.Attributes;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Platform.Services.Reports;
    using Application = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application;

    [RegisterType(LifetimeType.Singleton, typeof(IAiAgentAlertsDetector))]
    public sealed class AiAgentAlertsDetector : BaseLogic, IAiAgentAlertsDetector
    {
        /// <summary>
        /// This bit in nFlags selects launch-chain resolution over group-path resolution.
        /// </summary>
        private const uint ChainAlertFlag = 2u;

        private readonly InfoByUniquePidProvider _infoByPidProvider;
        /// <summary>
        /// The session stays null for SECLite; DetectAiAgentAndFillGroupId then returns false
        /// before any lookup is made.
        /// </summary>
        private readonly IApplicationControlSession? _session = null;

        public AiAgentAlertsDetector(ProductType currentProductType, IApplicationControlSessionFactory sessionFactory, InfoByUniquePidProvider infoByUniquePidProvider)
            : base("AiAgentsControl")
        {
            _ = Guard.EnsureArgumentIsNotNull(sessionFactory);
            _infoByPidProvider = Guard.EnsureArgumentIsNotNull(infoByUniquePidProvider);

            if (currentProductType != ProductType.SECLite)
            {
                _session = sessionFactory.CreateLiveSession(null);
            }
        }

        public bool IsAiAgentAlert(HipsAskObjectAction action)
        {
            // The group id is computed and then discarded; only the found result matters here.
            ulong _ = 0;
            return DetectAiAgentAndFillGroupId(action, ref _);
        }

        public AiAgentGroupInfo? GetAiAgentInfo(HipsAskObjectAction action)
        {
            ulong agentGroupId = 0;
            bool isFound = DetectAiAgentAndFillGroupId(action, ref agentGroupId);

            if (!isFound)
            {
                return null;
            }

            Application? aiAgentApp = null;
            // DetectAiAgentAndFillGroupId returns false when there is no session, so this lookup
            // runs only with a session present. Any code other than sOk counts as a miss.
            ResultCode result = _session?.TryGetApplication(agentGroupId, out aiAgentApp) ?? ResultCode.eNotImplemented;
            if (result != ResultCode.sOk)
            {
                this.Tracer.TraceError($"Failed to find application info for agent group {agentGroupId}, error - {result}");
                return null;
            }

            this.Tracer.TraceDebug($"Ai agent info: group id is {agentGroupId}, groupName is {aiAgentApp.Name}");

            // A null name becomes an empty string.
            return new AiAgentGroupInfo { GroupId = agentGroupId, GroupName = aiAgentApp?.Name ?? string.Empty };
        }

        private bool DetectAiAgentAndFillGroupId(HipsAskObjectAction action, ref ulong agentGroupId)
        {
            // Out-of-range enum values are treated as ObjTypeUnknown, so malformed alerts fall
            // through to the non-file branch.
            ObjectType objectType = action.ObjectType.IsValidValue<ObjectType>() ? (ObjectType)action.ObjectType : ObjectType.ObjTypeUnknown;
            if (objectType != ObjectType.File)
            {
                this.Tracer.TraceDebug($"Alert has object type {objectType}. Only file operations are processed");

                return false;
            }

            // From this point on, agentGroupId is overwritten. The non-file return above leaves
            // the caller's value untouched, which is 0 in both callers.
            agentGroupId = HipsConstants.InvalidApplicationId;
            if (_session is null)
            {
                return false;
            }

            bool result = false;
            ulong aiGroupId = 0;
            if (IsChainAlert(action))
            {
                this.Tracer.TraceDebug("Processing chain hips alert");
                // The chain is ordered from the root ancestor to the alerting process, so the
                // search below prefers the outermost match.
                List<ulong> launchChain = GetProcessLaunchChain(action.uniqPid);
                var launchChainInfo = string.Join(",", launchChain);
                this.Tracer.TraceDebug($"Process {action.uniqPid} launch chain is {launchChainInfo}");
                result = FindAiAgentInLaunchChain(launchChain, out aiGroupId);
                if (result)
                {
                    agentGroupId = aiGroupId;
                    this.Tracer.TraceDebug($"Ai agent found in launch chain path, group id is {aiGroupId}");
                }
                else
                {
                    this.Tracer.TraceDebug("Ai agent not found in launch chain");
                }
            }
            else
            {
                this.Tracer.TraceDebug("Processing hips alert without launch chain");
                result = FindAiAgentInPath(action, out aiGroupId);
                if (result)
                {
                    this.Tracer.TraceDebug($"Ai agent found in group path, group id is {aiGroupId}");
                }
                else
                {
                    this.Tracer.TraceDebug("Ai agent not found in group path");
                }
            }

            // In the path branch, this is the only place agentGroupId receives the found id.
            agentGroupId = result ? aiGroupId : HipsConstants.InvalidApplicationId;
            return result;
        }

        private static bool IsChainAlert(HipsAskObjectAction action)
        {
            return (action.nFlags & ChainAlertFlag) != 0;
        }

        /// <summary>
        /// Lookups go through the application id, then its parent, then that parent's ParentId. For
        /// example, if app 500 has parent 40 and app 40 has parent KLAiAgentsGroupId, the result is
        /// 40, the group directly under the AI agents group. The first match in root-first order
        /// wins. Ids that fail lookup are skipped with a warning.
        /// </summary>
        private bool FindAiAgentInLaunchChain(List<ulong> launchChain, out ulong aiGroupId)
        {
            aiGroupId = HipsConstants.InvalidApplicationId;
            foreach (var processId in launchChain)
            {
                Application? app = null;
                ResultCode result = _session?.TryGetApplication(processId, out app) ?? ResultCode.eNotImplemented;
                if (result == ResultCode.sOk)
                {
                    Application? parentApps = null;
                    // If app is null, the parent lookup uses InvalidApplicationId.
                    result = _session?.TryGetApplication(app?.ParentId ?? HipsConstants.InvalidApplicationId, out parentApps) ?? ResultCode.eNotImplemented;
                    if (result == ResultCode.sOk && parentApps?.ParentId == HipsConstants.KLAiAgentsGroupId)
                    {
                        aiGroupId = app?.ParentId ?? HipsConstants.InvalidApplicationId;
                        this.Tracer.TraceInformation($"Application {processId} in launch chain detected as ai agent by parent group {aiGroupId}");
                        return true;
                    }
                }
                else
                {
                    this.Tracer.TraceWarning($"Failed to get application by id {processId}");
                }
            }

            this.Tracer.TraceInformation("AiAgent group children not found in launch chain");
            return false;
        }

        private static bool FindAiAgentInPath(HipsAskObjectAction action, out ulong aiGroupId)
        {
            aiGroupId = HipsConstants.InvalidApplicationId;
            // The loop stops one element early because a match needs the next entry. For a path
            // [A, KLAiAgentsGroupId, 77], the result is 77. If the AI agents group id is the last
            // entry, there is no match.
            for (var i = 0; i + 1 < action.AppGroupPath.Count; i += 1)
            {
                if (action.AppGroupPath[i].nID == HipsConstants.KLAiAgentsGroupId)
                {
                    aiGroupId = action.AppGroupPath[i + 1].nID;
                    return true;
                }
            }

            return false;
        }

        private List<ulong> GetProcessLaunchChain(ulong uniqProcessId)
        {
            var launchChain = GetProcessLaunchChainImpl(uniqProcessId);
            var launchChainInfo = string.Join(",", launchChain);
            this.Tracer.TraceDebug($"Process {uniqProcessId} launch chain is {launchChainInfo}");
            return launchChain;
        }

        /// <summary>
        /// The walk follows ParentId links up from the given pid and stops at parent 0. For
        /// example, pid 30 with parent 20, and parent 20 with parent 0, yields [app of 20, app of
        /// 30]. If a lookup fails partway, the ancestors gathered so far are returned.
        /// </summary>
        private List<ulong> GetProcessLaunchChainImpl(ulong uniqProcessId)
        {
            var launchChain = new List<ulong>();
            ulong processId = uniqProcessId;

            while (processId != 0)
            {
                var info = _infoByPidProvider.TryGetProcessInfo(processId);
                if (!info.HasValue)
                {
                    this.Tracer.TraceWarning($"Failed to get process info for process {uniqProcessId}");
                    return launchChain;
                }

                // Application ids are stored, not pids; FindAiAgentInLaunchChain looks each one up
                // as an application.
                launchChain.Insert(0, info.Value.AppId);
                processId = info.Value.ParentId;
            }

            return launchChain;
        }
    }
}
