/*
 * Dialog for adding or editing one application firewall rule. The constructor picks add or edit
 * mode from the rule id, loads the user's packet templates from the session and wires up the
 * commands. Templates and bindings write straight into ModifyingRule. Submitting validates the
 * rule, creates or updates it through the session, and saves the session when the dialog runs
 * standalone. It then signals closing through CloseRequested.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Kis.UI.Shell.Privileges.Service;
using NorveVia.Kis.Utility.Alerts.Notifications;
using NorveVia.Platform.NativeInterop.Enums.Firewall;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Core;
using RelayCommand = NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows.Input;
using Direction = NorveVia.Platform.NativeInterop.Enums.Firewall.Direction;
using NetworkProtocol = NorveVia.Kis.UI.Services.NetworkProtocol;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public sealed class ApplicationRulesEditNetworkOverFacadeRuleDialogViewModel : BaseViewModel
    {
        public ApplicationRulesEditNetworkOverFacadeRuleDialogViewModel(
            [NotNull] IApplicationControlSession applicationControlSession,
            [NotNull] ApplicationFirewallRuleOverFacade rule,
            bool isStandalone = false)
        {
            Guard.ArgumentIsNotNull(rule, nameof(rule));
            Guard.ArgumentIsNotNull(applicationControlSession, nameof(applicationControlSession));

            _applicationControlSession = applicationControlSession;
            _isStandalone = isStandalone;

            // A rule id of 0 means the rule does not exist yet, so submitting creates it; any
            // other id is updated instead.
            IsAddedNew = rule.RuleId == 0;

            Trace.TraceInformation($"Edit firewall rule: {rule.RuleId}. Standalone = {_isStandalone}");

            ModifyingRule = rule;

            // Both steps use the session and ModifyingRule, so they run after those are assigned.
            InitializeTemplates();
            InitializeCommands();
        }

        private readonly IApplicationControlSession _applicationControlSession;
        private readonly bool _isStandalone;

        public ListEditionState DialogMode => IsAddedNew ? ListEditionState.Add : ListEditionState.Edit;
        public FirewallAlertData FirewallAlertData => null;

        /// <summary>
        /// A new collection is built on every read of this property.
        /// </summary>
        public ObservableCollection<HipsRuleFlags> AllowedPermissionTypes =>
            [.. FirewallRulePermissionTypeExtension.GetApplicationRuleAllowedActions()];

        /// <summary>
        /// Доступные направления трафика
        /// </summary>
        public ObservableCollection<Direction> NetworkDirectionsAvailable =>
            [Direction.Any, Direction.In, Direction.Out];

        /// <summary>
        /// Изменяемое правило
        /// </summary>
        public ApplicationFirewallRuleOverFacade ModifyingRule { get; private set; }

        /// <summary>
        /// Флаг добавления нового правила (в остальных случаях - изменение)
        /// </summary>
        public bool IsAddedNew { get; private set; }

        public bool IsAlertView => false;

        private bool _isApplyingSettings;
        /// <summary>
        /// Флаг, сигнализирующий о состояии формы
        /// (сохранение правила/ошибка/ok)
        /// </summary>
        public bool IsApplyingSettings
        {
            get => _isApplyingSettings;
            set
            {
                _isApplyingSettings = value;
                RaisePropertyChanged(() => IsApplyingSettings);
            }
        }

        #region Bindings

        /// <summary>
        /// Protocol биндинг, обертка над ModifyingRule.Protocol
        /// для label-а полей Порт и Тип ICMP
        /// </summary>
        public NetworkProtocol Protocol
        {
            // Falls back to Undefined when no rule is set, so the label binding still has a value.
            get => ModifyingRule != null ? ModifyingRule.Protocol : NetworkProtocol.Undefined;
            set
            {
                ModifyingRule.Protocol = value;
                RaisePropertyChanged(() => Protocol);
            }
        }

        public AddressFilterType AddressType
        {
            get => ModifyingRule?.AddressType ?? AddressFilterType.Any;
            set
            {
                // Choosing Any clears both host lists, so a rule switched to Any carries no
                // leftover addresses into validation or into the facade rule.
                ModifyingRule.AddressType = value;

                if (value == AddressFilterType.Any)
                {
                    ModifyingRule.RemoteHosts = string.Empty;
                    ModifyingRule.LocalHosts = string.Empty;
                }

                RaisePropertyChanged(() => AddressType);
            }
        }

        public bool CloseRequested { get; private set; }

        #endregion

        //Доступные шаблоны правил, настраиваемые пользователем
        public ObservableCollection<PacketTemplateItemOverFacade> AllPacketTemplates { get; private set; }

        public ICommand CancelEdit { get; private set; }
        public ICommand SubmitNewRule { get; private set; }
        public ICommand OnWindowClosedCommand { get; private set; }

        #region Init

        private void InitializeCommands()
        {
            // Submit is enabled only while the rule has a non-empty name; the remaining checks run
            // inside SubmitRule.
            SubmitNewRule = new RelayCommand.RelayCommand(
                SubmitRule,
                () => !string.IsNullOrEmpty(ModifyingRule.Name));
            // Cancel only requests closing and writes nothing back to the session.
            CancelEdit = new DelegateCommand(Close);

            OnWindowClosedCommand = new DelegateCommand(() => { Trace.TraceInformation("ApplicationRulesEditNetworkOverFacadeRuleDialog is closed"); });
        }

        private void InitializeTemplates()
        {
            AllPacketTemplates = [];
            // Each template item receives SetRuleTemplate as its callback, so picking an item
            // applies that template's specification to ModifyingRule.
            foreach (var facadeTemplate in _applicationControlSession.GetRuleTemplates())
                AllPacketTemplates.Add(
                    new PacketTemplateItemOverFacade(facadeTemplate.Name, facadeTemplate.Specification, SetRuleTemplate));
        }

        private void SetRuleTemplate(string name, PacketMatchSpecification spec)
        {
            Guard.ArgumentIsNotNull(name, nameof(name));
            Guard.ArgumentIsNotNull(spec, nameof(spec));

            Trace.TraceInformation($"Set network rule from template - {name}");

            // The rule takes the template's name only if it accepts the specification. The
            // notifications refresh the wrapper properties that read from ModifyingRule.
            if (ModifyingRule.TrySetTemplate(spec))
            {
                ModifyingRule.Name = name;
                RaisePropertyChanged(() => Protocol);
                RaisePropertyChanged(() => AddressType);
                RaisePropertyChanged(() => ModifyingRule);
            }
        }

        private void Close()
        {
            // The flag is only ever set to true here, and the view bound to it handles the actual
            // closing.
            CloseRequested = true;
            RaisePropertyChanged(() => CloseRequested);
        }

        #endregion

        private void SubmitRule()
        {
            // Validity is checked against the current address type, and on failure the dialog
            // stays open.
            if (!ModifyingRule.IsValid(AddressType))
            {
                Trace.TraceWarning($"Submit canceled: rule's name is incorrect: {ModifyingRule.Name}");
                return;
            }

            if (IsAddedNew)
            {
                Trace.TraceWarning("New firewall rule is added");
                var test = ModifyingRule.GetFacadeFirewallRule();
                // If CheckResult reports a failure, the method returns before saving or closing,
                // so the user can try again.
                if (!_applicationControlSession.CreateFirewallRule(test.ApplicationId, test.Name, test.Action, test.WriteLog, test.Specification).CheckResult("CreateFirewallRule"))
                    return;
            }
            else
            {
                Trace.TraceWarning("Firewall rule is updated");

                var test = ModifyingRule.GetFacadeFirewallRule();
                if (!_applicationControlSession.UpdateFirewallRule(test).CheckResult("UpdateFirewallRule"))
                    return;
            }

            // In standalone mode the session changes are saved at once; otherwise saving is left
            // to whoever owns the session.
            if (_isStandalone)
            {
                Trace.TraceInformation($"Save app control session changes for firewall rule {ModifyingRule.Name}");
                if (!_applicationControlSession.TrySaveChanges())
                {
                    Trace.TraceWarning($"Failed to save app control session changes for firewall rule {ModifyingRule.Name}");
                    return;
                }
            }

            // Reached only after a successful create or update and, in standalone mode, a
            // successful save.
            Close();
        }

        /// <summary>
        /// Tracer for the ApplicationControl component, used by every log call in this dialog.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("ApplicationControl");
    }
}
