/*
 * Abstract base for settings view models whose monitor is an ICompatibilityLayerSettings that also
 * implements IDeferredChanges: edits stay pending in the monitor until Commit applies them or
 * Discard reverts them. The constructor casts the monitor to IDeferredChanges, so a monitor
 * without that interface throws InvalidCastException at construction. The monitor's
 * HasChangesChanged event is turned into a property change for HasUncommitedChanges. The main
 * window is asked for the same unmodal settings state every time.
 */
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Settings.ViewModel.Common
{
    /// <summary>
    /// Base class for settings viewmodels based on <see cref="ICompatibilityLayerSettings{TSettings}"/>.
    /// </summary>
    /// <remarks>There are a lot of common utility functions for setting viewmodeles.</remarks>
    /// <typeparam name="TSettings">Setting type.</typeparam>
    public abstract class CompatibilityLayerSettingsViewModel<TSettings> : SettingsViewModelBase<TSettings>, ICommitableSettingsViewModel, IMainWindowVisualStateAware
        where TSettings : class
    {
        /// <summary>
        /// Built once in the constructor with this view model as its source; every call to
        /// GetDesiredMainWindowVisualState returns this same instance.
        /// </summary>
        private MainWindowVisualStateConfiguration _stateAndSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompatibilityLayerSettingsViewModel{TSettings}"/> class.
        /// </summary>
        /// <param name="settingsMonitor">settings interface</param>
        protected CompatibilityLayerSettingsViewModel(ICompatibilityLayerSettings<TSettings> settingsMonitor)
            : this(settingsMonitor, "Settings")
        {
        }

        protected CompatibilityLayerSettingsViewModel(ICompatibilityLayerSettings<TSettings> settingsMonitor, string traceComponent)
            : base(settingsMonitor, traceComponent)
        {
            // The subscription lasts as long as the monitor holds this view model, so a save
            // button bound to HasUncommitedChanges updates whenever the monitor's pending state
            // flips.
            _stateAndSource = new MainWindowVisualStateConfiguration(MainWindowVisualState.UnmodalSettings, this);
            ((IDeferredChanges)SettingsMonitor).HasChangesChanged += (_, __) => RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        #region ICommitableSettingsViewModel support
        /// <inheritdoc />
        public virtual bool HasUncommitedChanges => ((IDeferredChanges)SettingsMonitor).HasChanges;

        /// <inheritdoc />
        public virtual bool SaveInProgress => ((IDeferredChanges)SettingsMonitor).SaveInProgress;

        /// <inheritdoc />
        public virtual void Commit()
        {
            ((IDeferredChanges)SettingsMonitor).ApplyChanges();
            // Applying pending changes can change any bound value, so every property is re-raised
            // rather than only HasUncommitedChanges.
            RaiseAllPropertiesChanged();
        }

        /// <inheritdoc />
        public virtual void Discard()
        {
            ((IDeferredChanges)SettingsMonitor).RevertChanges();
            // Reverting restores the original values, so all bindings are refreshed to show them.
            RaiseAllPropertiesChanged();
        }
        #endregion

        /// <inheritdoc />
        MainWindowVisualStateConfiguration IMainWindowVisualStateAware.GetDesiredMainWindowVisualState() => _stateAndSource;

        /// <inheritdoc cref="SettingsViewModelBase{TSettings}.SettingsMonitor" />
        protected new ICompatibilityLayerSettings<TSettings> SettingsMonitor => (ICompatibilityLayerSettings<TSettings>)base.SettingsMonitor;

        /// <inheritdoc />
        protected override void OnSettingsChangedCore()
        {
            // The base OnSettingsChanged handler calls this hook and then raises all properties
            // itself, so each Changed event raises all properties twice.
            RaiseAllPropertiesChanged();
        }
    }
}
