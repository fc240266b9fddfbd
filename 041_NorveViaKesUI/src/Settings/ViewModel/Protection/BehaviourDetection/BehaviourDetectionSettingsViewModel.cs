/*
 * Edits behaviour detection settings through two layers. A commitable transaction opened over the
 * manager's settings monitor receives every edit made through ChangeModel. The monitor keeps
 * changes that have been committed into it but not yet applied. Commit pushes the transaction into
 * the monitor and then applies it, while Discard clears both layers. Properties are read from the
 * transaction's value, and any value change re-raises all of them.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using NorveVia.Kes.UI.BehaviourDetection.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.UI.Shell;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection;

    public sealed class BehaviourDetectionSettingsViewModel: LockedPolicyBindableViewModel<Settings>, ICommitableSettingsViewModel, IMainWindowVisualStateAware
    {
        public BehaviourDetectionSettingsViewModel(IKesSettingsManager settingsManager, BehaviourDetectionViewLauncher viewLauncher, ProductUrlProvider productUrlProvider) : 
            base("BehaviourDetection")
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

            _settingsMonitor = settingsManager.BehaviourDetectionControlSettings;
            // The transaction is opened once and used for the life of the view model; Model reads
            // from it and ChangeModel writes to it.
            _settings = _settingsMonitor.BeginCommitableTransaction();
            _settings.ValueChanged += (_, __) => RaiseAllPropertiesChanged();
            _settings.Configured += () => RaisePropertyChanged(nameof(HasUncommitedChanges));

            // The returned task is not awaited, so the command returns as soon as the browser
            // launch has started.
            LearnMoreCommand = new DelegateCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.HelpURLBehaviourDetection()));

            Bind(nameof(IsEnabled), (Settings s) => s.Enabled.Value);
            Bind(nameof(DisinfectionAction), (Settings s) => s.Action.Value);
        }

        public ICommand LearnMoreCommand { get; }

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return new MainWindowVisualStateConfiguration(MainWindowVisualState.ProtectionControlsPageNoLicense, this);
        }

        public bool IsEnabled
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        #region ICommitableSettingsViewModel

        /// <summary>
        /// Changes count as pending if either the open transaction or the monitor still holds them.
        /// </summary>
        public bool HasUncommitedChanges => _settings.HasChanges || _settingsMonitor.HasChanges;

        public bool SaveInProgress => _settingsMonitor.SaveInProgress;

        public void Commit()
        {
            Tracer.TraceInformation("BehaviourDetectionSettings changes");
            // The transaction must commit first so that its edits are in the monitor before
            // ApplyChanges runs; in the reverse order the latest edits would not be applied.
            _settings.Commit();
            
            _settingsMonitor.ApplyChanges();
            
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        public void Discard()
        {
            Tracer.TraceInformation("Revert BehaviourDetectionSettings changes");
            _settings.Discard();
            // Both layers are reset so that no edit survives in either the transaction or the
            // monitor.
            _settingsMonitor.RevertChanges();

            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        #endregion

        /// <summary>
        /// The using directive inside the namespace is searched before System, so Action binds to a
        /// type of that name in the imported namespace when one exists there.
        /// </summary>
        public Action DisinfectionAction
        {
            get => GetValue<Action>();
            set => SetValue(value);
        }

        protected override Settings Model => _settings.Value;

        /// <summary>
        /// Each edit goes through Configure on the transaction, which raises Configured and so
        /// refreshes HasUncommitedChanges.
        /// </summary>
        protected override void ChangeModel(Action<Settings> change) => _settings.Configure(change);

        private readonly ICompatibilityLayerSettings<Settings> _settingsMonitor;
        private readonly ICommitableConfigurableValue<Settings> _settings;
    }
}
