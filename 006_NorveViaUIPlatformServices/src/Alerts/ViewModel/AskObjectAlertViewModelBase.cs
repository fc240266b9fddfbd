/*
 * Builds on the timed alert to offer the detected object's actions as selectable rows. Actions
 * creates the rows on first read from GetActionList, and each row is marked default when it equals
 * GetDefaultAction. Derived alerts override those two virtuals to change which rows appear and
 * which one is preselected. The ApplyToAll setter writes the flag into the request and disables or
 * enables the Allow row. The constructor wires the threat-folder and cryptojacking-link commands
 * and traces the request's fields once.
 */
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Threats;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Recognizer = NorveVia.Platform.NativeInterop.Enums.TaskManager;

namespace NorveVia.UI.Platform.Services.Alerts.ViewModel {
    public abstract class AskObjectAlertViewModelBase : AskObjectActionAlertViewModelBase<AskObjectAction> {
        /// <summary>
        /// Holds the cached action rows, which are built on the first read of Actions.
        /// </summary>
        private readonly Lazy<ObservableCollection<ObjectActionDescriptor>> _actions;

        /// <summary>
        /// Priority order used by GetDefaultAction when the danger is not LOW: the first action the
        /// request allows becomes the default.
        /// </summary>
        private static readonly IEnumerable<Recognizer.ActionId> DefaultActionPriorityList = new[] {
            Recognizer.ActionId.PRA_ST_CURE,
            Recognizer.ActionId.PRA_ST_WARN,
            Recognizer.ActionId.PRA_FL_SKIP,
            Recognizer.ActionId.PRA_FL_BLOCK_ALLOW,
            Recognizer.ActionId.PRA_VU_QUARANTINE,
            Recognizer.ActionId.PRA_SYSINFLTRS_DISINFECT,
            Recognizer.ActionId.Quarantine,
            Recognizer.ActionId.Deny,
            Recognizer.ActionId.Disinfect,
            Recognizer.ActionId.Delete
        };

        /// <summary>
        /// Low danger adds Allow ahead of skip, so a low-danger detect can default to
        /// allowing the object.
        /// </summary>
        private static readonly IEnumerable<Recognizer.ActionId> DefaultActionPriorityListForLowDanger = new[] {
            Recognizer.ActionId.PRA_ST_CURE,
            Recognizer.ActionId.PRA_ST_WARN,
            Recognizer.ActionId.Allow,
            Recognizer.ActionId.PRA_FL_BLOCK_ALLOW,
            Recognizer.ActionId.PRA_FL_SKIP,
            Recognizer.ActionId.PRA_VU_QUARANTINE,
            Recognizer.ActionId.PRA_SYSINFLTRS_DISINFECT,
            Recognizer.ActionId.Quarantine,
            Recognizer.ActionId.Deny,
            Recognizer.ActionId.Disinfect,
            Recognizer.ActionId.Delete
        };

        protected AskObjectAlertViewModelBase(
            IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            Func<IThreatUrlProvider> productUrlProvider,
            ThreatsOperations threatsOperations)
            : base( parameterizedAlertContext ) {
            Guard.ArgumentIsNotNull( parameterizedAlertContext );
            Guard.ArgumentIsNotNull( openUrlInDefaultBrowser );
            Guard.ArgumentIsNotNull( productUrlProvider );
            Guard.ArgumentIsNotNull( threatsOperations );

            // ObjectName is read when the command runs, not when it is created.
            OpenThreatFolderCommand = new DelegateCommand( () => threatsOperations.OpenThreatFolder( ObjectName ) );
            var askObjectAction = parameterizedAlertContext.RequestParameter;
            // This is evaluated once per alert; later changes to the object name do not update it.
            CanOpenThreatFolder = threatsOperations.CanOpenThreatFolder( askObjectAction.ObjectName );
            IsCryptoJacking = false;
            // The URL provider factory runs each time the command executes, and the derived
            // class's type name is passed along with the link.
            CryptojackingLinkCommand = new NavigateExternalCommand( () => openUrlInDefaultBrowser.OpenExternalUrl( new Lazy<IThreatUrlProvider>( productUrlProvider ).Value.CryptojackingInfoLink(), GetType().Name ) );
            // Built lazily because CreateActions calls the virtual GetActionList, which derived
            // constructors may not have prepared yet.
            _actions = new Lazy<ObservableCollection<ObjectActionDescriptor>>( CreateActions );
            // Null names are traced as "<null>", and the numeric detect type and danger are cast
            // to enums so that they read as names.
            AlertTracer.TraceProcessingInformation(
                askObjectAction,
                "PID={0}, DetectGroup={1}, DetectName={2}, ObjectName={3}, ActionsMask={4}, ApplyToAll={5}, NonCuredReason={6}, DetectType={7}, DetectDanger={8}, Categories={9}",
                askObjectAction.nPID,
                DetectGroup,
                DetectName ?? "<null>",
                ObjectName ?? "<null>",
                askObjectAction.ActionsMask,
                askObjectAction.ApplyToAll,
                askObjectAction.NonCuredReason,
                (DetectType)askObjectAction.DetectType,
                (NorveVia.Platform.NativeInterop.Enums.Avengine.DetectDanger)askObjectAction.DetectDanger,
                askObjectAction.Categories );
        }

        public override void ModifyViewModelTechnicalId( UI.Common.Statistic.UiEventStatistics.TechnicalIdBuilder builder ) {
            if (IsCryptoJacking) {
                builder.AppendFlag( nameof( IsCryptoJacking ), IsCryptoJacking );
            }

            base.ModifyViewModelTechnicalId( builder );
        }

        public override void ModifyCommandTechnicalId( CommandInfo command, UI.Common.Statistic.UiEventStatistics.TechnicalIdBuilder builder ) {
            base.ModifyCommandTechnicalId( command, builder );
            builder.RemoveFlag();
        }

        /// <summary>
        /// The rows offered: by default each action of the priority lists that the request allows,
        /// in priority order; an alert with its own rows overrides it.
        /// </summary>
        protected virtual IEnumerable<Recognizer.ActionId> GetActionList() {
            // Rows follow the low-danger order whatever the danger level, so an allowed Allow
            // action always gets a row.
            return DefaultActionPriorityListForLowDanger.Where( action => AskObjectAction.IsActionAllowed( action ) );
        }

        public int SystemProcessId {
            get {
                // The native process id is cast to int.
                return (int)AskObjectAction.nPID;
            }
        }

        public DetectGroup DetectGroup {
            get {
                return AskObjectAction.GetDetectGroup();
            }
        }

        public string DetectName {
            get {
                return AskObjectAction.DetectName;
            }
        }

        public string ObjectName {
            get {
                return AskObjectAction.ObjectName;
            }
        }

        public bool CanOpenThreatFolder {
            get;
            private set;
        }

        public bool IsCryptoJacking {
            get;
        }

        public bool ApplyToAll {
            get {
                return AskObjectAction.ApplyToAll.HasFlag( Recognizer.ApplyToAll.ApplyToAll );
            }

            set {
                // The whole ApplyToAll field is replaced with a single mask value. The Allow row
                // is updated before the change notification is raised.
                Recognizer.ApplyToAll applyToAllMask = value ? Recognizer.ApplyToAll.ApplyToAll : Recognizer.ApplyToAll.DontApplyToAll;
                AskObjectAction.ApplyToAll = (uint)applyToAllMask;
                OnApplyToAllAction( value );
                RaisePropertyChanged( nameof ( ApplyToAll ) );
            }
        }

        public ObservableCollection<ObjectActionDescriptor> Actions {
            // The first read runs CreateActions and fixes the row set for the life of the alert.
            get => _actions.Value;
        }

        public ICommand OpenThreatFolderCommand {
            get;
            private set;
        }
        public ICommand CryptojackingLinkCommand {
            get;
        }

        protected void OnApplyToAllAction( bool applyToAllFlag ) {
            // Only the Allow row is affected. When the request does not offer Allow there is no
            // such row and the call does nothing. Reading Actions here also forces the rows to be
            // created.
            var action = Actions.FirstOrDefault( action => action.Action == Recognizer.ActionId.Allow );

            if (action != null)
                action.IsDisabled = applyToAllFlag;
        }

        protected virtual Recognizer.ActionId GetDefaultAction() {
            // For example, if the mask allows Allow and Quarantine, a LOW danger detect defaults
            // to Allow, because Allow comes before Quarantine in that list. Any other danger
            // defaults to Quarantine. First throws InvalidOperationException when no listed action
            // is allowed.
            IEnumerable<Recognizer.ActionId> defaultProrityAction = AskObjectAction.DetectDanger == (uint)NorveVia.Platform.NativeInterop.Enums.Avengine.DetectDanger.LOW
                ? DefaultActionPriorityListForLowDanger
                : DefaultActionPriorityList;

            return defaultProrityAction.First(action => AskObjectAction.IsActionAllowed(action) );
        }

        private ObservableCollection<ObjectActionDescriptor> CreateActions() {
            // GetDefaultAction is evaluated once per row, so every row is compared against the
            // same computed default.
            return new ObservableCollection<ObjectActionDescriptor>(
                GetActionList()
                .Select( actionId => new ObjectActionDescriptor( ParameterizedAlertContext, actionId, GetDefaultAction(), this ) ) );
        }

    }
}
