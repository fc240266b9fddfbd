/*
 * Presents one rule's mode as a choice between two values and reads and writes the deny flag
 * through delegates instead of storing it. InitRuleModes picks the offered list from the
 * monitoring mode at the moment it runs, so the list is right only after it is called again when
 * that mode changes.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor
{
    using System;
    using System.Collections.ObjectModel;

    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class RuleModeViewModel : BaseViewModel
    {
        private readonly Func<MonitoringMode> _monitoringMode;
        private readonly Func<bool> _denyOperationsGetter;
        private readonly Action<bool> _denyOperationsSetter;

        public ObservableCollection<RuleMode> All { get; private set; } = new ObservableCollection<RuleMode>();

        public RuleModeViewModel(
            Func<MonitoringMode> monitoringMode,
            Func<bool> denyOperationsGetter,
            Action<bool> denyOperationsSetter)
        {
            _monitoringMode = Guard.EnsureArgumentIsNotNull(monitoringMode);
            _denyOperationsGetter = Guard.EnsureArgumentIsNotNull(denyOperationsGetter);
            _denyOperationsSetter = Guard.EnsureArgumentIsNotNull(denyOperationsSetter);
            InitRuleModes();
        }

        public RuleMode Selected
        {
            // Recomputed on every read, so a change to the mode or the flag shows only after a
            // property-changed notice.
            get => _monitoringMode().ToRuleMode(_denyOperationsGetter());
            // Any choice other than Monitor stores deny as true; no notice is raised here, and
            // callers send it with RaiseSelectedChanged.
            set => _denyOperationsSetter(value != RuleMode.Monitor);
        }

        public void InitRuleModes()
        {
            // The list is replaced, not cleared, so All is raised for bindings to read the new
            // instance.
            All = _monitoringMode() != MonitoringMode.ReadOnly
                ? [RuleMode.Block, RuleMode.Monitor]
                : [RuleMode.WriteToReport, RuleMode.Monitor];
            RaisePropertyChanged(nameof(All));

            // The same deny flag can map to a new mode once the list changes: true shows Block
            // outside ReadOnly but WriteToReport under it.
            RaiseSelectedChanged();
        }

        internal void RaiseSelectedChanged() => RaisePropertyChanged(nameof(Selected));
    }
}
