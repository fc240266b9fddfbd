/*
 * Edits the system integrity monitor settings by mapping each public property onto a value inside
 * the shared `Settings` object. It also opens the on-access and on-demand rule list pages and
 * keeps the four rule counters current. `Bind`, `GetValue` and `SetValue` from the
 * compatibility-layer base class link a property name to a settings path, and the property
 * accessors and the `Bind` calls must use the same name strings. The counters are filled from
 * `SettingsMonitor` whenever the view is activated or the settings change. `Commit` reads those
 * cached counters to decide whether saving needs the user's confirmation first.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.SystemIntegrityMonitor.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.Platform.UI.Shell.Settings;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.Settings;
    public sealed class SystemIntegrityMonitorSettingsViewModel :
        CompatibilityLayerSettingsViewModel<Settings>, ITotalDisabledRulesCheckViewModel, IActivationAware
    {
        /// <summary>
        /// Raised by `Commit` only when both rule lists are empty, with `base.Commit` as the
        /// callback, so in that case the settings are saved only through this request.
        /// </summary>
        public ConfirmationRequest SaveConfirmationRequest { get; } = new ConfirmationRequest();

        public SystemIntegrityMonitorSettingsViewModel(
            IKesSettingsManager settingsManager,
            ISystemIntegrityMonitorViewLauncher viewNavigator)
            : base(Guard.EnsureArgumentIsNotNull(settingsManager).SystemIntegrityMonitorSettings, "SystemIntegrityMonitor")
        {
            // Each invocation opens a fresh commitable transaction on `SettingsMonitor` and passes
            // it, with this view model, to the launcher, so rule edits go into that transaction
            // rather than straight into the bound values.
            EditRulesCommand = new DelegateCommand(
                () => viewNavigator.ShowRulesListPage(SettingsMonitor.BeginCommitableTransaction(), this));
            EditOnDemandRulesCommand = new DelegateCommand(
                () => viewNavigator.ShowOnDemandRulesListPage(SettingsMonitor.BeginCommitableTransaction(), this));

            // Each `Bind` pairs a property name with a path in `Settings`, and the accessors below
            // look values up by that same `nameof` string.
            Bind(nameof(IsEnabled), s => s.Enabled.Value);
            Bind(nameof(MonitoringMode), s => s.MonitoringMode.Value);

            Bind(nameof(UseRealTimeScope), s => s.OnAccessMonitoringEnabled.Value);
            Bind(nameof(UseOnDemandScope), s => s.UseOnDemandScope.Value);

            Bind(nameof(MonitoringFilesEnabled), s => s.OnAccessScope.FileAndRegistryMonitoringSettings.Enabled.Value);
            Bind(nameof(MonitoringDeviceEnabled), s => s.OnAccessScope.DeviceMonitoringSettings.Enabled.Value);
            // Severity is taken from the device monitoring settings, not from the file and
            // registry settings.
            Bind(nameof(EventSeverity), s => s.OnAccessScope.DeviceMonitoringSettings.Severity.Value);

            Bind(nameof(MonitoringFilesOnDemandEnabled), s => s.OnDemandScope.FileAndRegistryMonitoringSettings.Enabled.Value);
            Bind(nameof(MonitoringDeviceOnDemandEnabled), s => s.OnDemandScope.DeviceMonitoringSettings.Enabled.Value);
            Bind(nameof(EventSeverityOnDemand), s => s.OnDemandScope.DeviceMonitoringSettings.Severity.Value);
        }

        public ICommand EditRulesCommand { get; }

        public ICommand EditOnDemandRulesCommand { get; }

        public MonitoringMode MonitoringMode
        {
            get => GetValue<MonitoringMode>(nameof(MonitoringMode));
            set => SetValue(nameof(MonitoringMode), value);
        }
        public bool MonitoringFilesEnabled
        {
            get => GetValue<bool>(nameof(MonitoringFilesEnabled));
            set => SetValue(nameof(MonitoringFilesEnabled), value);
        }
        public bool MonitoringDeviceEnabled
        {
            get => GetValue<bool>(nameof(MonitoringDeviceEnabled));
            set => SetValue(nameof(MonitoringDeviceEnabled), value);
        }           
        public EventSeverity EventSeverity
        {
            get => GetValue<EventSeverity>(nameof(EventSeverity));
            set => SetValue(nameof(EventSeverity), value);
        }
        

        /// <summary>
        /// Set only by `UpdateCounts`, and no property change is raised for these counters.
        /// </summary>
        public int TotalRuleCount { get; private set; }
        public int ActiveRuleCount { get; private set; }


        public bool MonitoringFilesOnDemandEnabled
        {
            get => GetValue<bool>(nameof(MonitoringFilesOnDemandEnabled));
            set => SetValue(nameof(MonitoringFilesOnDemandEnabled), value);
        }
        public bool MonitoringDeviceOnDemandEnabled
        {
            get => GetValue<bool>(nameof(MonitoringDeviceOnDemandEnabled));
            set => SetValue(nameof(MonitoringDeviceOnDemandEnabled), value);
        }          
        public EventSeverity EventSeverityOnDemand
        {
            get => GetValue<EventSeverity>(nameof(EventSeverityOnDemand));
            set => SetValue(nameof(EventSeverityOnDemand), value);
        }

        public bool UseRealTimeScope
        {
            get => GetValue<bool>(nameof(UseRealTimeScope));
            set => SetValue(nameof(UseRealTimeScope), value);
        }

        public bool UseOnDemandScope
        {
            get => GetValue<bool>(nameof(UseOnDemandScope));
            set => SetValue(nameof(UseOnDemandScope), value);
        }

        public int TotalRuleOnDemandCount { get; private set; }
        public int ActiveRuleOnDemandCount { get; private set; }

        /// <summary>
        /// Read directly from the settings, so `OnSettingsChangedCore` raises a change for it
        /// explicitly.
        /// </summary>
        public bool IsLocked => Settings.Enabled.Mandatory;

        /// <summary>
        /// The counters come from the last `UpdateCounts` call: with 0 on-access and 0 on-demand
        /// rules the sum is 0, so confirmation is requested; with 0 and 2 the sum is 2, so the
        /// commit goes ahead directly.
        /// </summary>
        public override void Commit()
        {
            if (TotalRuleCount + TotalRuleOnDemandCount <= 0)
            {
                SaveConfirmationRequest.Raise(base.Commit);
            }
            else
            {
                base.Commit();
            }
        }

        /// <summary>
        /// Refreshes the counters each time the view becomes active, so `Commit` and the bindings
        /// see current rule totals.
        /// </summary>
        void IActivationAware.Activate() => UpdateCounts();

        void IActivationAware.Deactivate() { }

        /// <summary>
        /// Returns false whenever the component is disabled, and because `&amp;&amp;`
        /// short-circuits, `AllRulesDisabledCheck` is not called in that case; otherwise both
        /// scopes must report every rule as disabled.
        /// </summary>
        public bool AllRulesDisabled()
        {
            var isComponentEnabled = IsEnabled;
            bool allRulesDisabled = isComponentEnabled && AllRulesDisabledCheck(s => CheckAllRulesOnAccessScopeDisabled(s) && CheckAllRulesDemandScopeDisabled(s));
            Tracer.TraceInformation($"{nameof(AllRulesDisabled)} = {allRulesDisabled}, {nameof(isComponentEnabled)} = {isComponentEnabled}");
            return allRulesDisabled;
        }

        public SettingsType SettingsType => SettingsType.Protection;
        
        /// <summary>
        /// The counters are refreshed before the base handler runs, so anything the base class
        /// notifies sees the new totals.
        /// </summary>
        protected override void OnSettingsChangedCore()
        {
            UpdateCounts();
            RaisePropertyChanged(nameof(IsLocked));
            base.OnSettingsChangedCore();
        }

        /// <summary>
        /// Counts as disabled when the on-demand scope is not used (taken from this view model's
        /// `UseOnDemandScope`, not from `settings`), when its file and registry monitoring is off,
        /// or when no rule is enabled; an empty rule list makes `Any` false and so yields true.
        /// </summary>
        private bool CheckAllRulesDemandScopeDisabled(Settings settings)
        {
            var fileAndRegistryMonitoringSettings = settings.OnDemandScope.FileAndRegistryMonitoringSettings;
            var defaultScopeSelected = !UseOnDemandScope;
            var result = (defaultScopeSelected ||
                            !fileAndRegistryMonitoringSettings.Enabled.Value) ||
                            !fileAndRegistryMonitoringSettings.Rules.Value.Any(rule => rule.Enabled);
            Tracer.TraceInformation($"{nameof(CheckAllRulesDemandScopeDisabled)} = {result}, {nameof(defaultScopeSelected)} = {defaultScopeSelected}");
            return result;
        }

        /// <summary>
        /// Same test as the on-demand scope without the scope-selection term: monitoring off, or no
        /// enabled rule, including an empty list.
        /// </summary>
        private bool CheckAllRulesOnAccessScopeDisabled(Settings settings)
        {
            var fileAndRegistryMonitoringSettings = settings.OnAccessScope.FileAndRegistryMonitoringSettings;
            var settingsDisabled = !fileAndRegistryMonitoringSettings.Enabled.Value;
            var result = settingsDisabled ||
                         !fileAndRegistryMonitoringSettings.Rules.Value.Any(rule => rule.Enabled);
            Tracer.TraceInformation($"{nameof(CheckAllRulesOnAccessScopeDisabled)} = {result}, {nameof(settingsDisabled)} = {settingsDisabled}");
            return result;
        }

        /// <summary>
        /// Reads the monitor's current settings rather than the bound properties, and counts rules
        /// regardless of whether their scope or monitoring is switched on.
        /// </summary>
        private void UpdateCounts()
        {
            var settings = SettingsMonitor.GetSettings();            
            
            var rules = settings.OnAccessScope.FileAndRegistryMonitoringSettings.Rules.Value;
            TotalRuleCount = rules.Count;
            ActiveRuleCount = rules.Count(r => r.Enabled);

            var ruleOnDemandCounts = settings.OnDemandScope.FileAndRegistryMonitoringSettings.Rules.Value;
            TotalRuleOnDemandCount = ruleOnDemandCounts.Count;
            ActiveRuleOnDemandCount = ruleOnDemandCounts.Count(r => r.Enabled);
        }
    }
}
