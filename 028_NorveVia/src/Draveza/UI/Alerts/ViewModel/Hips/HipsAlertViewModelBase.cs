/*
 * Builds the view model for a HIPS ask-object alert from the request carried in the alert context.
 * The constructor does all the work once. It checks its dependencies and looks up the source
 * process, destination process and parent process by unique pid. It then builds the application
 * group chain, the launch chain, the navigation commands and the main and additional action lists.
 * Only the launch chain may be filled later, by a continuation that runs on the constructing
 * thread's synchronization context.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Visuals.Controls.HyperlinkSequenceControl;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Threats;
using static NorveVia.UI.Platform.Services.Alerts.Services.EventTypeMapping;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.Alerts.Services.Help;
using NorveVia.Kis.UI.InformationCenter.Services;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips
{
    public class HipsAlertViewModelBase : AskObjectAlertViewModelBase
    {
        public HipsAlertViewModelBase(
            IParameterizedAlertContext<HipsAskObjectAction> parameterizedAlertContext,
            InfoByUniquePidProvider infoByUniquePidProvider,
            ProcessTree processTree,
            IViewNavigator viewNavigator,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            Func<IThreatUrlProvider> productUrlProvider,
            ThreatsOperations threatsOperations,
            IApplicationControlViewLauncher appControlViewLauncher,
            InformationCommandFactory informationCommandFactory)
            : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, threatsOperations)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, "parameterizedAlertContext");
            Guard.ArgumentIsNotNull(infoByUniquePidProvider, "infoByUniquePidProvider");
            Guard.ArgumentIsNotNull(processTree, "processTree");
            Guard.ArgumentIsNotNull(viewNavigator, "viewNavigator");
            Guard.ArgumentIsNotNull(appControlViewLauncher, "appControlViewLauncher");
            Guard.ArgumentIsNotNull(productUrlProvider, "productUrlProvider");
            Guard.ArgumentIsNotNull(informationCommandFactory, "informationCommandFactory");

            // Every later step reads this request, so it is stored first.
            HipsAskObjectAction = parameterizedAlertContext.RequestParameter;

            // Sets ApplicationGroup and ApplicationGroupChain, which the trace near the end of the
            // constructor logs.
            ParseApplicationGroupChain(HipsAskObjectAction, viewNavigator);
            // Source and destination names are looked up by different pids (uniqPid and nDestPID);
            // a failed lookup yields an empty string.
            ApplicationName = infoByUniquePidProvider.TryGetApplicationName(HipsAskObjectAction.uniqPid).GetStringOrEmpty();
            TargetApplicationName = infoByUniquePidProvider.TryGetApplicationName(HipsAskObjectAction.nDestPID).GetStringOrEmpty();
            // Values outside the ObjectType enum become ObjTypeUnknown instead of an undefined enum
            // value.
            ObjectType = HipsAskObjectAction.ObjectType.IsValidValue<ObjectType>() ? (ObjectType)HipsAskObjectAction.ObjectType : ObjectType.ObjTypeUnknown;
            // The Autorun flag is what marks the alert as restricted by launch chain.
            IsRestrictedByLaunchChain = HipsAskObjectAction.nFlags.HasFlag(HipsAlertFlags.Autorun);

            AlertTracer.TraceProcessingInformation(HipsAskObjectAction, "Classification: GenericHipsAlert, EventAction {0}{1}", Action, IsRestrictedByLaunchChain ? " (restricted by launch chain)" : string.Empty);

            var processInfo = infoByUniquePidProvider.TryGetProcessInfo(HipsAskObjectAction.uniqPid);
            TraceProcessInfo(processInfo);
            // The process tree is refreshed only for this process, then the chain is walked from
            // its parent. The continuation is scheduled on the current synchronization context, so
            // LaunchChain is assigned on the thread that built the view model. Until then
            // LaunchChain is null.
            if (IsRestrictedByLaunchChain && processInfo.HasValue)
            {
                processTree
                    .UpdateOnlyFor(processInfo.Value.Id)
                    .ContinueWith(
                        (_) => LaunchChain = new ReadOnlyObservableCollection<HyperlinkViewModel>(processTree.TrackLaunchChain(processInfo.Value.ParentId).Select(processActivityInfo => CreateApplicationViewModel(processActivityInfo, viewNavigator)).ToObservableCollection()),
                        TaskScheduler.FromCurrentSynchronizationContext());
            }
            else
            {
                // Without a restriction or process info, the chain is an empty collection rather
                // than null.
                LaunchChain = new ReadOnlyObservableCollection<HyperlinkViewModel>(new ObservableCollection<HyperlinkViewModel>());
            }

            // Without process info the command does nothing and its CanExecute returns false, so
            // bound controls stay disabled.
            OpenApplicationRules = processInfo
                .Lift(p => new DelegateCommand(() => viewNavigator.TryShowApplicationRulesEdit(p.AppId)))
                .UnwrapOrCreate(() => new DelegateCommand(() => { }, () => false));

            // Passes the same process tree used for the launch chain, together with the process's
            // unique Id.
            OpenApplicationStartSequence = processInfo
                .Lift(p => new DelegateCommand(() => appControlViewLauncher.ShowApplicationRunSequence(p.Id, processTree)))
                .UnwrapOrCreate(() => new DelegateCommand(() => { }, () => false));

            FilePath = infoByUniquePidProvider.TryGetFilePath(HipsAskObjectAction.uniqPid).UnwrapOrCreate(() => string.Empty);
            // Chain yields no value if either the process info or the parent name lookup is
            // missing. HasParentApplication follows that result, not whether the name is
            // non-empty.
            var parentApplicationInfo = processInfo.Chain(p => infoByUniquePidProvider.TryGetApplicationName(p.ParentId));
            ParentApplication = parentApplicationInfo.UnwrapOrCreate(() => string.Empty);
            HasParentApplication = parentApplicationInfo.HasValue;
            // Main actions are exactly the default and its opposite, in that order. Each
            // descriptor also receives the default action. These virtual calls run overrides
            // before any derived constructor body, so overrides must not rely on derived state.
            MainActions = new ObservableCollection<ObjectActionDescriptor>(
                new[] { GetDefaultAction(), GetOppositeToDefaultAction() }
                .Select((actionId) => new ObjectActionDescriptor(ParameterizedAlertContext, actionId, GetDefaultAction(), this)));
            // Additional actions are the full action list minus the two main ones. Except also
            // drops duplicate ids from the list.
            AdditionalActions = new ObservableCollection<ObjectActionDescriptor>(
                GetActionList()
                .Except(new[] { GetDefaultAction(), GetOppositeToDefaultAction() })
                .Select(actionId => new ObjectActionDescriptor(ParameterizedAlertContext, actionId, GetDefaultAction(), this)));
            AlertTracer.TraceProcessingInformation(
                HipsAskObjectAction,
                "ApplicationGroup={0}, ApplicationName={1}, ObjectType={2}, AppId={3}, DestPid={4}",
                ApplicationGroup,
                ApplicationName,
                ObjectType,
                HipsAskObjectAction.AppID,
                HipsAskObjectAction.nDestPID);

            ShowMoreInfoCommand = informationCommandFactory.GetHelpHipsAlertLinkCommand();
        }
        public bool HasParentApplication
        {
            get;
            private set;
        }
        public ICommand ShowMoreInfoCommand
        {
            get;
            private set;
        }
        public string ParentApplication
        {
            get;
            private set;
        }
        public string ApplicationGroup
        {
            get;
            private set;
        }
        public string ApplicationName
        {
            get;
            protected set;
        }
        public string TargetApplicationName
        {
            get;
            private set;
        }
        public string FilePath
        {
            get;
            private set;
        }
        public ObjectType ObjectType
        {
            get;
            private set;
        }
        /// <summary>
        /// Casts the raw value directly; unlike ObjectType there is no fallback for undefined
        /// values.
        /// </summary>
        public EventAction Action
        {
            get
            {
                return (EventAction)HipsAskObjectAction.Action;
            }
        }
        public bool IsRestrictedByLaunchChain
        {
            get;
            private set;
        }
        public ReadOnlyObservableCollection<HyperlinkViewModel> LaunchChain
        {
            get;
            private set;
        }
        public ReadOnlyObservableCollection<HyperlinkViewModel> ApplicationGroupChain
        {
            get;
            private set;
        }
        public ObservableCollection<ObjectActionDescriptor> MainActions { get; }
        public ObservableCollection<ObjectActionDescriptor> AdditionalActions { get; }
        /// <summary>
        /// Recomputed from the request on every read.
        /// </summary>
        public override AlertSeverity Severity
        {
            get
            {
                return HipsAskObjectAction.GetAlertSeverity();
            }
        }
        /// <summary>
        /// True only when AppGroupPath had at least two items, because the parser drops the last
        /// item from the chain.
        /// </summary>
        public bool IsApplicationGroupChainDefined
        {
            get
            {
                return ApplicationGroupChain.Any();
            }
        }
        public ICommand OpenApplicationRules
        {
            get;
            private set;
        }
        public ICommand OpenApplicationStartSequence
        {
            get;
            private set;
        }
        /// <summary>
        /// Terminate is the default and Deny its opposite; subclasses can override either to change
        /// the main action pair.
        /// </summary>
        protected override ActionId GetDefaultAction()
        {
            return ActionId.Terminate;
        }
        protected virtual ActionId GetOppositeToDefaultAction()
        {
            return ActionId.Deny;
        }
        // protected: для тестов
        protected HipsAskObjectAction HipsAskObjectAction;
        /// <summary>
        /// Each AppGroupPath item becomes a hyperlink that opens the rules editor for that item's
        /// nID. For example, a path [A, B, C] gives ApplicationGroup "A" and a chain [A, B]. A
        /// single item [A] gives "A" and an empty chain.
        /// </summary>
        private void ParseApplicationGroupChain(HipsAskObjectAction hipsAskObjectAction, IViewNavigator viewLancher)
        {
            if (hipsAskObjectAction.AppGroupPath.Any())
            {
                var appGrupPath = new ObservableCollection<HyperlinkViewModel>(
                    hipsAskObjectAction.AppGroupPath.Select(
                        (treeItemInfo) => new HyperlinkViewModel(
                            treeItemInfo.sName,
                            delegate
                            {
                                viewLancher.TryShowApplicationRulesEdit(treeItemInfo.nID);
                            }
                        )));
                // The group name comes from the first item, before the last item is removed.
                ApplicationGroup = appGrupPath.First().Name;
                appGrupPath.RemoveAt(appGrupPath.Count - 1);
                ApplicationGroupChain = new ReadOnlyObservableCollection<HyperlinkViewModel>(appGrupPath);
            }
            else
            {
                // An empty path is traced as a warning. It leaves an empty group name and an
                // empty, non-null chain.
                AlertTracer.TraceProcessingWarning(hipsAskObjectAction, "AppGroupPath is empty");
                ApplicationGroup = string.Empty;
                ApplicationGroupChain = new ReadOnlyObservableCollection<HyperlinkViewModel>(new ObservableCollection<HyperlinkViewModel>());
            }
        }
        private HyperlinkViewModel CreateApplicationViewModel(ProcessActivityInfo processActivityInfo, IViewNavigator viewNavigator)
        {
            var appId = processActivityInfo.AppId;
            var appName = processActivityInfo.ApplicationInfo.ApplicationName;
            // A blank or whitespace name falls back to the AppId in hex, padded to at least eight
            // digits: AppId 255 shows as "0x000000FF". Larger ids print in full.
            return new HyperlinkViewModel(string.IsNullOrWhiteSpace(appName) ? $"0x{appId:X8}" : appName, GetOpenApplicationRulesAction(appId, viewNavigator));
        }
        /// <summary>
        /// The closure captures applicationId, so each hyperlink opens the rules for its own
        /// application.
        /// </summary>
        private Action GetOpenApplicationRulesAction(ulong applicationId, IViewNavigator viewNavigator)
        {
            return () => viewNavigator.TryShowApplicationRulesEdit(applicationId);
        }
        /// <summary>
        /// Chooses between an information trace of AppId, Id and ParentId and a warning trace, then
        /// invokes the chosen one. The warning logs nPID, not the uniqPid used for the lookup.
        /// </summary>
        private void TraceProcessInfo(NorveVia.UI.Framework.Eka.Optional.Option<ProcessInfo> processInfo)
        {
            processInfo
                .Lift(p => new Action(() => AlertTracer.TraceProcessingInformation(
                    HipsAskObjectAction,
                    "Information obtained from processInfo(pid): AppId={0}, UniqueId={1}, ParentId={2}",
                    p.AppId,
                    p.Id,
                    p.ParentId)))
                .UnwrapOrCreate(() => new Action(() => AlertTracer.TraceProcessingWarning(
                    HipsAskObjectAction,
                    "Cannot get processInfo from appId={0}",
                    HipsAskObjectAction.nPID)))
                .Invoke();
        }
    }
}
