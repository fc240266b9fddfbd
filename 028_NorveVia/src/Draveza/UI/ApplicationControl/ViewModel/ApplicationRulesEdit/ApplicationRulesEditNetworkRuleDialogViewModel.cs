/*
 * View model for a dialog that turns a firewall alert into a new network rule for the alerted
 * application and saves it into the application control settings. The constructor reads the
 * settings from the controller, finds the application by the alert's id, and builds the editable
 * rule from the alert through CreateRuleFromAlertParameters and then Convert. Bound properties
 * write straight into that rule. SubmitNewRule validates the rule, adds it to the shared settings
 * object and applies the settings on a background task. It then reports the result through
 * SettingsAppliedOrDiscardedEvent and asks the view to close through CloseRequested. If the window
 * closes without an apply in progress or done, the same event is raised as a discard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Firewall;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Structs.Hips;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.ApplicationControl;
using NorveVia.UI.Platform.Services.Settings;
using ApplicationInfo = NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo;
using IApplicationInfo = NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider;
using IPlatformSettings = NorveVia.Platform.UI.Shell.Services.IPlatformSettingsManager;
using NorveVia.Kis.UI.Alerts.ViewModel;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    /// <summary>
    /// Holds one rule being added for one alert, so the dialog mode and alert view flags below are
    /// fixed values.
    /// </summary>
    public sealed class ApplicationRulesEditNetworkRuleDialogViewModel : BaseViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("ApplicationControl");
        private readonly Service.HipsResources _hipsResources;
        /// <summary>
        /// The settings object that _hipsResources and _applicationFirewallRuleService are built
        /// on. SubmitRule adds the rule into it, and the apply task then passes the same instance
        /// to the controller.
        /// </summary>
        private readonly CHipsSettings _hipsSettings;
        private readonly ApplicationFirewallRuleService _applicationFirewallRuleService;
        private readonly PragueProfileSettings<CHipsSettings> _settingsController;

        /// <summary>
        /// Both flags are read by OnWindowClosedCommand to decide whether closing the window counts
        /// as discarding the rule.
        /// </summary>
        private bool _isApplyingSettings;
        private bool _areSettingsApplied;

        /// <summary>
        /// Starts with an empty handler, so it can be invoked without a null check even when nobody
        /// subscribed.
        /// </summary>
        public event EventHandler SettingsAppliedOrDiscardedEvent = (a, b) => { };

        public ApplicationRulesEditNetworkRuleDialogViewModel(
            FirewallAlertData firewallAlertData, 
            IPlatformSettings settingsManager, 
            IApplicationInfo applicationInfoProvider)
        {
            FirewallAlertData = firewallAlertData;
            _settingsController = settingsManager.ApplicationControlSettings;
            _hipsSettings = _settingsController.GetSettings();
            _hipsResources = new Service.HipsResources(_hipsSettings);
            Application application = _hipsSettings.Application.Find(firewallAlertData.ApplicationId.Value);
            // The rule service is tied to the alerted application and supplies both the default
            // rule and the names of that application's other rules.
            _applicationFirewallRuleService = new ApplicationFirewallRuleService(_hipsSettings, _hipsResources, application);

            var applicationInfo = applicationInfoProvider.GetApplicationInfo(application.GetApplicationId());

            // The icon is fetched by the scan task. When it finishes, PropertyChanged for FileIcon
            // makes bindings read it again; until then FileIcon is null.
            _fileIconAsync = AsyncReadOnlyField<ImageSource>.FromSync(
                scanTask: () => IconRetriever.GetIcon(applicationInfo.ExecModuleInfo.Path, NativeIconSize.Empty, false),
                uiContinuationAction: () => RaisePropertyChanged(nameof(FileIcon)),
                initialValue: null);

            // Needs FirewallAlertData and _applicationFirewallRuleService, so it must run after
            // both are assigned above.
            ModifyingRule = CreateRuleFromAlertParameters(application);

            AllPacketTemplates = new ObservableCollection<PacketTemplateItem>();

            // Runs last because the SubmitNewRule can-execute check reads ModifyingRule.Name.
            InitializeCommands();
        }

        public ListEditionState DialogMode { get { return ListEditionState.Add; } }

        public bool IsAlertView { get { return true; } }

        public FirewallAlertData FirewallAlertData { get; }

        public ObservableCollection<HipsRuleFlags> AllowedPermissionTypes
        {
            // Builds a new collection on every read, so a binding gets a fresh list each time it
            // asks.
            get { return new ObservableCollection<HipsRuleFlags>(FirewallRulePermissionTypeExtension.GetApplicationRuleAllowedActions()); }
        }
        public ObservableCollection<Direction> NetworkDirectionsAvailable
        {
            get
            {
                return new ObservableCollection<Direction> { Direction.INPUT, Direction.OUTPUT, Direction.INPUT_OUTPUT };
            }
        }

        public FirewallRule ModifyingRule { get; }

        public bool IsApplyingSettings
        {
            get { return _isApplyingSettings; }
            set
            {
                _isApplyingSettings = value;
                RaisePropertyChanged(nameof(IsApplyingSettings));
            }
        }

        public NetworkProtocol Protocol
        {
            // Falls back to Undefined while ModifyingRule is null; the setter writes into the same
            // rule object that is later submitted.
            get { return ModifyingRule?.Protocol ?? NetworkProtocol.Undefined; }
            set
            {
                ModifyingRule.Protocol = value;

                RaisePropertyChanged(nameof(Protocol));
            }
        }

        public AddressFilterType AddressType
        {
            get { return ModifyingRule?.AddressType ?? AddressFilterType.Any; }
            set
            {
                ModifyingRule.AddressType = value;

                RaisePropertyChanged(nameof(AddressType));
            }
        }

        // This resource is used to draw the application icon.
        private readonly AsyncReadOnlyField<ImageSource> _fileIconAsync;

        /// <summary>
        /// The null-conditional covers reads made before the constructor assigns _fileIconAsync.
        /// </summary>
        public ImageSource FileIcon { get { return _fileIconAsync?.Value; } }

        /// <summary>
        /// The view learns of a close request from the PropertyChanged raised in Close, not from a
        /// direct window call.
        /// </summary>
        public bool CloseRequested { get; private set; }

        public ObservableCollection<PacketTemplateItem> AllPacketTemplates { get; }

        public ICommand CancelEdit { get; private set; }

        public ICommand SubmitNewRule { get; private set; }

        public ICommand OnWindowClosedCommand { get; private set; }

        private void InitializeCommands()
        {
            // Submitting is only possible while the rule has a non-empty name; the generated
            // default name satisfies this at first.
            SubmitNewRule = new RelayCommand(() => SubmitRule(), () => !string.IsNullOrEmpty(ModifyingRule.Name));

            CancelEdit = new DelegateCommand(Close);

            OnWindowClosedCommand = new DelegateCommand(() =>
            {
                // When an apply is running or finished, the apply path raises the event itself, so
                // this guard keeps a successful submit from also being reported as a discard.
                if (IsApplyingSettings || _areSettingsApplied)
                {
                    // Do nothing since settings were applied.
                    return; 
                }

                Trace.TraceInformation("Settings discarded");

                SettingsAppliedOrDiscardedEvent(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Turns a settings rule into the editable FirewallRule. The guard demands a web service
        /// rule, and the subclass checks below then pick which address fields are copied.
        /// </summary>
        private FirewallRule Convert(ApplicationFirewallRule rule)
        {
            Guard.ArgumentIsNotNull(rule, nameof(rule));
            Guard.ArgumentIsInstanceOfType<ApplicationFirewallWebServiceRule>(rule, nameof(rule));
            ApplicationFirewallWebServiceRule webServiceRule = rule as ApplicationFirewallWebServiceRule;

            // Names of the application's other network rules, leaving out the rule being
            // converted. They feed the default name and the rule's own name checks.
            List<string> existingRulesNames = _applicationFirewallRuleService.GetApplicationNetworkRules()
                .Where(r => r.RuleId != webServiceRule.RuleId)
                .Select(r => r.CustomResourceName)
                .ToList();

            FirewallRule newRule =
                new FirewallRule
                {
                    AppliesToAllAddresses = true,
                    AppliesToAllDirections = false,
                    Direction = webServiceRule.Direction,
                    IcmpDisplayType = webServiceRule.IcmpDisplayType,
                    IcmpV6Type = webServiceRule.IcmpV6Type,
                    IcmpDisplayCode = webServiceRule.IcmpDisplayCode,
                    AppliesToAllLocalPorts = true,
                    LocalPorts = webServiceRule.LocalPorts,
                    AppliesToAllProtocols = false,
                    Protocol = webServiceRule.Protocol,
                    AppliesToAllRemotePorts = true,
                    RemotePorts = webServiceRule.RemotePorts,
                    ApplicationId = webServiceRule.ApplicationId,
                    ResourceId = (uint)webServiceRule.ResourceId,
                    RuleId = (uint)webServiceRule.RuleId,
                    Enabled = webServiceRule.Enabled,
                    ApplicationName = webServiceRule.ApplicationName,
                    ExistingRulesNames = new Lazy<List<string>>(() => existingRulesNames),
                };

            // Network rules copy address type and trust, IP range rules force the Group address
            // type with explicit hosts, and any other rule gets Any addresses with Trusted.
            if (rule is ApplicationFirewallNetworkRule)
            {
                var networkRule = rule as ApplicationFirewallNetworkRule;
                newRule.AddressType = networkRule.AddressType;
                newRule.NetworkTrust = networkRule.NetworkTrust;
                newRule.IpRangeId = (uint)networkRule.ResourceId2;
                newRule.ResourceId2 = (uint)networkRule.ResourceId2;
                newRule.Direction = networkRule.Direction;
            }
            else if (rule is ApplicationFirewallIpRangeRule)
            {
                var rangeRule = rule as ApplicationFirewallIpRangeRule;
                newRule.AddressType = AddressFilterType.Group;
                newRule.LocalHosts = rangeRule.LocalHosts;
                newRule.RemoteHosts = rangeRule.RemoteHosts;
                newRule.IpRangeId = (uint)rangeRule.ResourceId2;
                newRule.ResourceId2 = (uint)rangeRule.ResourceId2;
                newRule.Direction = rangeRule.Direction;
            }
            else
            {
                newRule.AddressType = AddressFilterType.Any;
                newRule.NetworkTrust = NetworkTrustType.Trusted;
            }

            // The generated name is chosen from the other rules' names and replaces any name the
            // source rule had.
            newRule.Name = DefaultFirewallRuleNameGenerator.Generate(existingRulesNames);

            newRule.LogEnabled = rule.WritePermission.IsReportingEnabled;



            // Only these three permission types are mapped; any other type leaves Permission at
            // whatever FirewallRule starts with.
            switch (rule.WritePermission.PermissionType)
            {
                case ApplicationRuleActionPermissionType.AllowApplication:
                    newRule.Permission = HipsRuleFlags.HRF_HIPSRULE_RESULT_ALLOW;
                    break;
                case ApplicationRuleActionPermissionType.ScanObject:
                    newRule.Permission = HipsRuleFlags.HRF_HIPSRULE_RESULT_SCAN;
                    break;
                case ApplicationRuleActionPermissionType.BlockApplication:
                    newRule.Permission = HipsRuleFlags.HRF_HIPSRULE_RESULT_BREAK;
                    break;
            }
            return newRule;
        }

        private FirewallRule CreateRuleFromAlertParameters(Application application)
        {
            // Starts from the service's default rule and overwrites the fields the alert
            // determines.
            var newRule = _applicationFirewallRuleService.CreateDefaultFirewallNetworkRule();
            newRule.ApplicationId = application.Id;
            newRule.ApplicationName = application.Name;
            // Both resource ids are found by the names of the HipsResource enum values.
            newRule.ResourceId = _hipsSettings.Resource.FindResource(HipsResource.KLWebServices.ToString()).Id;
            newRule.ResourceId2 = _hipsSettings.Resource.FindTemplate(HipsResource.KLNetwork.ToString()).Id;

            newRule.AddressType = AddressFilterType.Any;
            newRule.Enabled = true;

            // An IsUserAllowed of null is treated like false, so the rule blocks.
            newRule.WritePermission = new ApplicationRuleAction
            {
                PermissionType = FirewallAlertData.IsUserAllowed ?? false ? ApplicationRuleActionPermissionType.AllowApplication : ApplicationRuleActionPermissionType.BlockApplication
            };

            // The three outbound alert types give OUTPUT and the two inbound types give INPUT. Any
            // other alert type throws, which makes the constructor fail.
            newRule.Direction =
                FirewallAlertData.AlertType == FirewallAlertType.OutboundPortScan ||
                FirewallAlertData.AlertType == FirewallAlertType.OutboundTraffic ||
                FirewallAlertData.AlertType == FirewallAlertType.OutboundTrafficContinuation ? Direction.OUTPUT : 
                FirewallAlertData.AlertType == FirewallAlertType.InboundTraffic ||
                FirewallAlertData.AlertType == FirewallAlertType.InboundPortScan ? Direction.INPUT : 
                throw new UnexpectedValueException(FirewallAlertData.AlertType, nameof(FirewallAlertData.AlertType));

            // Protocols not listed here leave the default rule's protocol unchanged.
            switch (FirewallAlertData.Protocol)
            {
                case WellKnownProtocol.ICMPv6:
                    newRule.Protocol = NetworkProtocol.ICMPv6;
                    break;
                case WellKnownProtocol.UDP:
                    newRule.Protocol = NetworkProtocol.UDP;
                    break;
                case WellKnownProtocol.TCP:
                    newRule.Protocol = NetworkProtocol.TCP;
                    break;
                case WellKnownProtocol.ICMP:
                    newRule.Protocol = NetworkProtocol.ICMP;
                    break;
            }

            // Ports are set only for TCP and UDP. For example, an outbound TCP alert with remote
            // port 443 gives RemotePorts "443" and leaves LocalPorts as in the default rule. An
            // inbound alert also copies the local port.
            if (newRule.Protocol == NetworkProtocol.TCP || newRule.Protocol == NetworkProtocol.UDP)
            {
                newRule.RemotePorts = FirewallAlertData.RemotePort.ToString(CultureInfo.InvariantCulture);
                if (FirewallAlertData.AlertType == FirewallAlertType.InboundTraffic ||
                    FirewallAlertData.AlertType == FirewallAlertType.InboundPortScan)
                {
                    newRule.LocalPorts = FirewallAlertData.LocalPort.ToString(CultureInfo.InvariantCulture);
                 }
            }
            // The intermediate settings rule is only a source for Convert; the dialog edits the
            // returned FirewallRule.
            var modifyingRule = Convert(newRule);
            return modifyingRule;
        }

        private void Close()
        {
            // Only raises a flag. The view has to observe CloseRequested and close the window.
            CloseRequested = true;
            RaisePropertyChanged(nameof(CloseRequested));
        }

        private void SubmitRule()
        {
            // An invalid rule is not added and nothing is applied, so the dialog stays open.
            if (ModifyingRule.IsValid())
            {
                // Adds the rule into _hipsSettings through _hipsResources, which was built on that
                // same object, so the apply below includes it.
                _hipsResources.AddFirewallNetworkRule(ModifyingRule);
                ApplySettingsAsyncAndCloseWindow();
            }
        }

        private void ApplySettingsAsyncAndCloseWindow()
        {
            // Runs on the UI thread after a successful apply. It marks the settings applied before
            // raising the event and closing, so the close handler then skips the discard report.
            Action finalizeAppliingSettings = () =>
            {
                IsApplyingSettings = false;
                _areSettingsApplied = true;

                Trace.TraceInformation("Settings applied");

                SettingsAppliedOrDiscardedEvent(this, EventArgs.Empty);
                Close();
            };

            // Set before the task starts, so a window close during the apply is not reported as a
            // discard.
            IsApplyingSettings = true;

            // Applying runs on a pool thread so the UI stays responsive. ApplyChangesSync runs
            // only after Apply has handed the edited settings to the controller.
            Task.Factory.StartNew(() =>
            {
                _settingsController.Apply(_hipsSettings);
                _settingsController.ApplyChangesSync();
            }).ContinueWith(task =>
            {
                // On failure the error is logged, IsApplyingSettings is cleared and the dialog
                // closes. _areSettingsApplied stays false, so the close handler then raises the
                // event as a discard.
                if (task.IsFaulted)
                {
                    Trace.TraceInformation("Settings not applied: " + task.Exception?.GetBaseException().Message);
                    // The continuation runs off the UI thread, so changes to bound properties are
                    // marshalled back through InUiAsync.
                    InUiAsync(() =>
                    {
                        IsApplyingSettings = false;
                        Close();
                    });
                    return;
                }

                InUiAsync(finalizeAppliingSettings);
            });
        }
    }
}
