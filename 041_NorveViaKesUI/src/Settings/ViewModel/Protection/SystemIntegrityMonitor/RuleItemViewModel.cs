/*
 * Wraps one file-and-registry monitor rule as a list item. The constructor reads the rule's fields
 * and turns its deny flag into a RuleMode for the current monitoring mode. GetRule builds a new
 * rule from the edited values. Two items count as equal when their ids match.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor
{
    using System;

    using NorveVia.Kis.UI.Settings.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
    using NorveVia.UI.Common.Eka;
    using NorveVia.UI.Framework.Guards;

    public sealed class RuleItemViewModel : SwitchableAndCheckableListItemBase
    {
        /// <summary>
        /// Kept only to be passed back by GetRule, so every rule it builds holds these same scope
        /// objects.
        /// </summary>
        private readonly FileMonitoringScope _fileMonitoringScope;
        private readonly RegistryMonitoringScope _registryMonitoringScope;

        public RuleItemViewModel(FileAndRegistryMonitorRule rule, MonitoringMode monitoringMode)
        {
            Guard.ArgumentIsNotNull(rule);

            Guid = rule.Id;
            Name = rule.Name;
            Severity = rule.Severity;
            Enabled = rule.Enabled;
            RuleMode = monitoringMode.ToRuleMode(rule.DenyOperations);

            _fileMonitoringScope = rule.FileMonitoringScope.DeepCopy();
            _registryMonitoringScope = rule.RegistryMonitoringScope.DeepCopy();
        }

        public string Guid { get; }
        public string Name { get; private set; }
        public EventSeverity Severity { get; set; }
        public RuleMode RuleMode { get; set; }

        public FileAndRegistryMonitorRule GetRule()
        {
            // Both WriteToReport and Block map back to DenyOperations true, so the deny flag comes
            // back unchanged whatever the monitoring mode.
            return new FileAndRegistryMonitorRule
            {
                Id = this.Guid,
                Name = this.Name,
                Severity = this.Severity,
                Enabled = base.Enabled,
                DenyOperations = this.RuleMode != RuleMode.Monitor,
                FileMonitoringScope = _fileMonitoringScope,
                RegistryMonitoringScope = _registryMonitoringScope
            };
        }

        public bool EqualTo(RuleItemViewModel other)
        {
            // Compares ids ordinally, so case matters; a null other gives false.
            return other is not null && Guid.Equals(other.Guid, StringComparison.Ordinal);
        }

        public void AddPostfixAfterName(string postfix)
        {
            // Appends to the end, for example "Rule" with " (2)" gives "Rule (2)".
            Name += postfix;
        }

        public override bool IsValid()
        {
            // A null, empty or all-blank name makes the item invalid.
            return !string.IsNullOrWhiteSpace(Name);
        }
    }
}
