/*
 * Builds the view model for an access alert raised by an AI agent, on top of the shared
 * access-alert base. The constructor hands every service to the base and checks its arguments. It
 * then captures the resource group path from the alert's action and asks the AI agent detector for
 * the agent's group. When that group has a name, the group name replaces the application name
 * shown in the alert. The view model also exposes whether the access is a create operation and a
 * coarse file, registry or other object kind. When the alert window is shown or clicked, it adds
 * agent-specific data to the statistics event after the base has filled it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.AiAgentsControl;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Threats;
using AccessedObjectType = NorveVia.Kis.UI.Alerts.ViewModel.AccessedObjectType;
using EventAction = NorveVia.UI.Platform.Services.EventAction;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips
{
    public sealed class HipsAiAlertViewModel : HipsAlertViewModelBase
    {
        /// <summary>
        /// Consulted only inside the constructor; the result is not re-read later, so the group
        /// name is fixed for the alert's lifetime.
        /// </summary>
        readonly IAiAgentAlertsDetector _aiAlertsDetector;

        public HipsAiAlertViewModel(
            IParameterizedAlertContext<HipsAskObjectAction> parameterizedAlertContext,
            InfoByUniquePidProvider infoByPidProvider,
            ProcessTree processTree,
            IViewNavigator viewNavigator,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            Func<IThreatUrlProvider> productUrlProvider,
            ThreatsOperations threatsOperations,
            Kis.UI.Services.ApplicationControl.IApplicationControlViewLauncher appControlViewLauncher,
            InformationCommandFactory informationCommandFactory,
            IAiAgentAlertsDetector aiAlertsDetector)

            : base(parameterizedAlertContext,
                   infoByPidProvider,
                   processTree,
                   viewNavigator,
                   openUrlInDefaultBrowser,
                   productUrlProvider,
                   threatsOperations,
                   appControlViewLauncher,
                   informationCommandFactory)
        {
            // The base constructor has already run with these values by this point;
            // informationCommandFactory must be non-null because it is dereferenced below.
            Guard.ArgumentIsNotNull(infoByPidProvider);
            Guard.ArgumentIsNotNull(informationCommandFactory);
            _aiAlertsDetector = Guard.EnsureArgumentIsNotNull(aiAlertsDetector);

            AlertTracer.TraceProcessingDebug(parameterizedAlertContext, "Classification: HipsAiAlert");

            // Snapshot of each tree item's sName in the action's order, wrapped read-only so the
            // view cannot change it; later changes to the action are not reflected.
            ResourceGroupPath = new ReadOnlyObservableCollection<string>(
                new ObservableCollection<string>(
                    HipsAskObjectAction.ResGroupPath.Select(treeItemInfo => treeItemInfo.sName)));

            // A null result falls back to InvalidApplicationId and an empty name, so the trace
            // below always prints.
            var aiAgentGroupInfo = _aiAlertsDetector.GetAiAgentInfo(HipsAskObjectAction);
            var aiGroupId = aiAgentGroupInfo?.GroupId ?? HipsConstants.InvalidApplicationId;
            var aiGroupName = aiAgentGroupInfo?.GroupName ?? string.Empty;

            AlertTracer.TraceInformation($"HipsAiAlert AI Agent group app=[id: {aiGroupId}, name: {aiGroupName}]");

            // Only a non-empty group name overrides; with no agent info the name is "", and the
            // base's ApplicationName is kept.
            if (aiGroupName.IsNotNullOrEmpty())
            {
                ApplicationName = aiGroupName;
            }

            OpenHelpCommand = informationCommandFactory.GetHelpAiAlertLinkCommand();
        }

        public bool IsCreateOperation => Action == EventAction.Create;

        public AccessedObjectType AccessedObjectType
        {
            get
            {
                // File maps to File and RegKey maps to Registry; every other object type collapses
                // to Other.
                return ObjectType switch
                {
                    ObjectType.File => AccessedObjectType.File,
                    ObjectType.RegKey => AccessedObjectType.Registry,
                    _ => AccessedObjectType.Other,
                };
            }
        }

        public ReadOnlyObservableCollection<string> ResourceGroupPath { get; private set; }

        public System.Windows.Input.ICommand OpenHelpCommand { get; private set; }

        /// <inheritdoc />
        public override void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            // The base fills its fields first, and the agent payload is then attached to the same
            // builder.
            base.ModifyWindowShownEvent(builder);

            builder.SetData(
                new AgentAlertShownData
                    {
                        AgentName = ApplicationName,
                        Severity = Convert(Severity),
                        ResourceAccessType = Action.ToString()
                    });
        }

        /// <inheritdoc />
        public override void ModifyClickEvent(UiEventBuilder builder)
        {
            base.ModifyClickEvent(builder);

            // This payload carries the same fields as the shown event, plus RememberFlag taken
            // from ApplyToAll.
            builder.SetData(
                new AgentAlertActionData
                    {
                        AgentName = ApplicationName,
                        Severity = Convert(Severity),
                        ResourceAccessType = Action.ToString(),
                        RememberFlag = ApplyToAll
                    });
        }
    }
}
