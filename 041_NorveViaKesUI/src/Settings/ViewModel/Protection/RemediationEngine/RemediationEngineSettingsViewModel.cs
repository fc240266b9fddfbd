/*
 * Settings page view model for the remediation engine settings taken from the settings manager.
 * IsEnabled is bound to the settings' Enabled field. Commit and Discard apply or revert pending
 * changes through the settings monitor, then notify every property so the page shows the resulting
 * values. HasUncommitedChanges follows the monitor's HasChanges flag by relaying its change event.
 * The page asks the main window to show it as an important page.
 */
using System;
using System.Linq.Expressions;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RemediationEngine;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Windows.Extensions;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Common;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.RemediationEngine
{
    public sealed class RemediationEngineSettingsViewModel
        : SettingsViewModelBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RemediationEngine.Settings>, ICommitableSettingsViewModel, IMainWindowVisualStateAware
    {
        private readonly ProductUrlProvider _productUrlProvider;

        public RemediationEngineSettingsViewModel(
            IKesSettingsManager settingsManager,
            ProductUrlProvider productUrlProvider)
            : base(Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager)).RemediationEngineSettings, nameof(RemediationEngine))
        {
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            _productUrlProvider = productUrlProvider;

            // HasUncommitedChanges is computed on each read, so bindings only refresh when this
            // handler raises a change notice for it.
            SettingsMonitor.HasChangesChanged += (_, __) => RaisePropertyChanged(nameof(HasUncommitedChanges));
            this.Bind(nameof(IsEnabled), s => s.Enabled.Value);
        }

        public override bool IsEnabled
        {
            get { return GetValue<bool>(); }

            set { SetValue(value); }
        }

        /// <summary>
        /// True while the monitor holds edits that neither Commit nor Discard has yet handled.
        /// </summary>
        public bool HasUncommitedChanges => SettingsMonitor.HasChanges;

        public bool SaveInProgress => SettingsMonitor.SaveInProgress;

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState() =>
            new MainWindowVisualStateConfiguration(MainWindowVisualState.ImportantPage, this);

        public void Commit()
        {
            // Apply comes before the notification so bindings re-read the committed values, not
            // the pending ones.
            SettingsMonitor.ApplyChanges();
            RaiseAllPropertiesChanged();
        }

        public void Discard()
        {
            // After the revert, notifying all properties makes IsEnabled and the other bound
            // values show the restored settings.
            SettingsMonitor.RevertChanges();
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// A new Lazy is created on each read, and the URL provider is called only when its Value
        /// is read.
        /// </summary>
        protected override Lazy<string> HelpUri => new Lazy<string>(_productUrlProvider.HelpUrlRemediationEngine);

        /// <summary>
        /// Casts the base monitor to the compatibility-layer interface to reach ApplyChanges,
        /// RevertChanges, HasChanges and SaveInProgress; an InvalidCastException follows if the
        /// base supplies a monitor of another type.
        /// </summary>
        private ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RemediationEngine.Settings> SettingsMonitor => (ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RemediationEngine.Settings>)base.SettingsMonitor;
    }
}
