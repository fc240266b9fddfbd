using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Common.Statistic;
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    /// <summary>
    /// Drives a firewall alert for a HIPS request whose Data must be a FirewallEventReport. It
    /// builds FirewallAlertData for display and offers Allow and Deny commands. It maps the
    /// request's ApplyToAll bits to a remember type, which is read once at construction and written
    /// back on each change. A decision raises the user-decided event, then selects the action on
    /// the request. After that it either finishes the context at once or, for CreateRule, opens a
    /// rule editor that finishes the context through a callback.
    /// </summary>
    public sealed class FirewallAlertViewModel : AskObjectActionAlertViewModelBase<HipsAskObjectAction>
    {
        /// <summary>
        /// The two masks share bit 1: 5 is bits 1 and 4, and 9 is bits 1 and 8. Each mask is
        /// therefore tested by requiring all of its bits, not any one of them.
        /// </summary>
        private const uint RememberForSessionMask = 5u;

        private const uint RememberForeverMask = 9u;

        private readonly InfoByUniquePidProvider _infoByUniquePidProvider;
        private FirewallAlertRememberType _rememberType;
        private readonly Action<bool> _openCreateRuleIfNeedActionOrFinish;

        public FirewallAlertData Data { get; private set; }

        public ICommand AllowCommand { get; private set; }

        public ICommand DenyCommand { get; private set; }

        public ICommand OpenApplicationRulesCommand { get; private set; }

        /// <summary>
        /// A new collection of all enum members is built on every read, so each get returns a
        /// different instance.
        /// </summary>
        public ObservableCollection<FirewallAlertRememberType> RememberTypes => 
            new ObservableCollection<FirewallAlertRememberType>(EnumOperations.GetMembers<FirewallAlertRememberType>());

        public FirewallAlertRememberType RememberType
        {
            get => _rememberType;
            set
            {
                // An unchanged value returns here, leaving ApplyToAll untouched and raising no
                // notification.
                if (_rememberType == value)
                {
                    return;
                }

                // The masks are written into the request before the field changes and the
                // notification is raised.
                SetFirewallAlertRememberType(value);
                _rememberType = value;
                RaisePropertyChanged(nameof(RememberType));
            }
        }

        public override AlertSeverity Severity => AskObjectAction.GetAlertSeverity();

        public FirewallAlertViewModel(
            IParameterizedAlertContext<HipsAskObjectAction> parameterizedAlertContext,
            ApplicationGroupProvider applicationGroupProvider,
            InfoByUniquePidProvider infoByUniquePidProvider,
            IPlatformViewNavigator viewNavigator)
            : base(parameterizedAlertContext)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext);
            Guard.ArgumentIsNotNull(infoByUniquePidProvider);
            Guard.ArgumentIsNotNull(applicationGroupProvider);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(parameterizedAlertContext.RequestParameter.Data);
            Guard.ArgumentIsInstanceOfType<FirewallEventReport>(
                parameterizedAlertContext.RequestParameter.Data,
                $"{nameof(parameterizedAlertContext)}.{nameof(parameterizedAlertContext.RequestParameter)}.{nameof(parameterizedAlertContext.RequestParameter.Data)} is {nameof(FirewallEventReport)}");

            // If the user does not answer in time, the request's default action (deny) is taken.
            RequestResultOnTimeout = RequestResult.Decided;

            var firewallData = parameterizedAlertContext.RequestParameter.Data as FirewallEventReport;
            Guard.IsNotNull(firewallData, nameof(firewallData));
            
            Data = FirewallAlertData.Create(firewallData, 
                AskObjectAction.uniqPid, 
                applicationGroupProvider, 
                infoByUniquePidProvider);

            // AppID is used when it is nonzero. Otherwise the process is looked up by uniqPid, and
            // 0 is used if that fails. The lambda reads _infoByUniquePidProvider, which is
            // assigned only a few statements later, so it must not run before that assignment;
            // Lazy defers it until Value is first read.
            Data.ApplicationId = new Lazy<ulong>(() => AskObjectAction.AppID != 0 
                ? AskObjectAction.AppID
                : _infoByUniquePidProvider.TryGetProcessInfo(AskObjectAction.uniqPid)
                    .LiftToNullable(processInfo => processInfo.AppId)
                    .GetValueOrDefault());

            Data.Pid = AskObjectAction.nPID;

            _infoByUniquePidProvider = infoByUniquePidProvider;
            // With CreateRule, TrySetDecided is handed to the rule editor as a callback, so the
            // context stays undecided until the editor calls it. Any other remember type finishes
            // immediately.
            _openCreateRuleIfNeedActionOrFinish = isUserAllowed =>
            {
                Data.IsUserAllowed = isUserAllowed;
                if (RememberType == FirewallAlertRememberType.CreateRule)
                {
                    // The CreateRuleAlert is intented to show detail rules information to be able to allow of deny application
                    // to acess network
                    viewNavigator.ShowEditApplicationNetworkRule(Data, () => ParameterizedAlertContext.TrySetDecided());
                }
                else
                {
                    ParameterizedAlertContext.TrySetDecided();
                }
            };
            // The field is set directly rather than through the property, so reading the initial
            // state does not rewrite ApplyToAll.
            _rememberType = GetFirewallAlertRememberType();

            OpenApplicationRulesCommand = new DelegateCommand(() => viewNavigator.TryShowFirewallApplicationRules(Data.ApplicationId.Value));

            InitializeCommands();
        }

        public override void ModifyCommandTechnicalId(
            CommandInfo command,
            NorveVia.UI.Common.Statistic.UiEventStatistics.TechnicalIdBuilder builder)
        {
            base.ModifyCommandTechnicalId(command, builder);

            // Commands are compared by instance. The remember type is added to the technical id
            // only for Allow or Deny while CreateRule is selected.
            if ((ReferenceEquals(command.Command, AllowCommand) || ReferenceEquals(command.Command, DenyCommand))
                && RememberType == FirewallAlertRememberType.CreateRule)
            {
                builder.AppendCommandTypeEnum(RememberType);
            }
        }

        private void InitializeCommands()
        {
            AllowCommand = CreateCommand(ActionId.Allow, true);
            DenyCommand = CreateCommand(ActionId.Deny, false);
        }

        /// <summary>
        /// CanExecute asks the request whether actionId is allowed. The delegate raises the
        /// decision event, selects the action and then finishes, in that order.
        /// </summary>
        private ICommand CreateCommand(ActionId actionId, bool isUserAllowed)
        {
            return new DelegateCommand(
                () =>
                {
                    ParameterizedAlertContext.RaiseUserDecidedEvent();

                    AskObjectAction.SelectAction(actionId);
                    _openCreateRuleIfNeedActionOrFinish(isUserAllowed);
                },
                () => AskObjectAction.IsActionAllowed(actionId));
        }

        private FirewallAlertRememberType GetFirewallAlertRememberType()
        {
            // The session mask is checked first. For example, 13 (bits 1, 4 and 8) gives
            // RememberForSession, 9 gives RememberForever, and 1 alone matches neither mask and
            // gives AskAgain.
            if ((AskObjectAction.ApplyToAll & RememberForSessionMask) == RememberForSessionMask)
            {
                return FirewallAlertRememberType.RememberForSession;
            }

            if ((AskObjectAction.ApplyToAll & RememberForeverMask) == RememberForeverMask)
            {
                return FirewallAlertRememberType.RememberForever;
            }
            return FirewallAlertRememberType.AskAgain;
        }

        private void SetFirewallAlertRememberType(FirewallAlertRememberType firewallAlertRememberType)
        {
            // Example: ApplyToAll 9 switched to RememberForSession gives 9 & ~9 = 0, then | 5 = 5.
            // CreateRule on 13 clears both masks, leaving 0, while bits outside them survive (0x10
            // | 5 becomes 0x10). AskAgain sets 0 and drops every bit. An undefined enum value
            // throws.
            AskObjectAction.ApplyToAll = firewallAlertRememberType switch
            {
                FirewallAlertRememberType.AskAgain => 0u,
                FirewallAlertRememberType.RememberForSession => (AskObjectAction.ApplyToAll & ~RememberForeverMask) | RememberForSessionMask,
                FirewallAlertRememberType.RememberForever => (AskObjectAction.ApplyToAll & ~RememberForSessionMask) | RememberForeverMask,
                FirewallAlertRememberType.CreateRule => AskObjectAction.ApplyToAll & ~RememberForSessionMask & ~RememberForeverMask,
                _ => throw new UnexpectedValueException(firewallAlertRememberType)
            };
        }
    }
}
