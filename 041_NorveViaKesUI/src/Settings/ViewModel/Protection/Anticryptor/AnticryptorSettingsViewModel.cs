/*
 * Edits the shared-folder anti-cryptor part of the behaviour-detection settings through a
 * committable transaction opened on the settings manager's compatibility layer, so edits stay
 * pending until Commit or Discard. Bound properties read from the transaction value through Model
 * and write to it through ChangeModel, and any change to that value re-raises every property. The
 * protection-scope child and both exclusion windows receive the same transaction object, so all
 * their edits are committed or dropped together. Commit asks the scope child first and raises
 * ShowErrorRequest instead of saving when the child refuses.
 */
using System;
using System.Windows.Input;
using System.Xaml;
using NorveVia.Kes.UI.BehaviourDetection.Service;
using NorveVia.Kes.UI.Services;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.Configurable.Extensions;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Windows;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

using NorveVia.Kes.UI.Services.Validators;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings;
    using Action = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Action;

    public sealed class AnticryptorSettingsViewModel : LockedPolicyBindableViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings>, ICommitableSettingsViewModel, IDefferedChangesViewModel, ICommitableViewModel, IMainWindowVisualStateAware
    {
        /// <summary>
        /// Raised only by Commit, when ProtectionScope.CanCommit returns false; nothing is written
        /// in that case.
        /// </summary>
        public InteractionRequest ShowErrorRequest { get; } = new InteractionRequest();

        public AnticryptorSettingsViewModel(IKesSettingsManager settingsManager,
            BehaviourDetectionViewLauncher viewLauncher,
            Func<IConfigurableValue<Settings>, ProtectionScopeViewModel> protectionScopeFactory)
            : base("BehaviourDetection")
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(protectionScopeFactory, nameof(protectionScopeFactory));
            _settingsMonitor = settingsManager.BehaviourDetectionControlSettings;

            // Edits made through ChangeModel land in this transaction and reach the monitor only
            // through _settings.Commit.
            _settings = _settingsMonitor.BeginCommitableTransaction();

            // Делаем подписку на значение до создания всех дочерних (ProtectionScopeViewModel)
            // Чтобы IConfigurableValue сам параллельно не вызывал ValueChanged независимо от PropertyChanged 
            // через последний подписанный на него метод
            _settings.ValueChanged += (_, __) => RaiseAllPropertiesChanged();
            // Configured refreshes only the dirty flag after each Configure call, since
            // ValueChanged above already refreshes everything else.
            _settings.Configured += () => RaisePropertyChanged(() => HasUncommitedChanges);

            // The child works on this same transaction, so its edits share this view model's
            // Commit and Discard.
            ProtectionScope = protectionScopeFactory.Invoke(_settings);

            // Both windows get the transaction, so exclusions edited there also wait for Commit;
            // CanExecute follows IsEnabled, so with the anti-cryptor switched off neither window
            // can be opened.
            ConfigureExclusionsCommand = new ObservableCommand(() => viewLauncher.ShowExclusionComputersWindow(_settings),
                () => IsEnabled);
            ConfigureMaskedExclusionsCommand = new ObservableCommand(() => viewLauncher.ShowMaskedExclusionsWindow(_settings),
                () => IsEnabled);

            // Each Bind ties a property name to a value under SfAntiCryptor in Model, which is the
            // transaction's current value.
            Bind(nameof(IsEnabled), settings => settings.SfAntiCryptor.Enabled.Value);
            Bind(nameof(SharedFoldersAction), settings => settings.SfAntiCryptor.Action.Value);
            Bind(nameof(BlockSessionTimeout), settings => settings.SfAntiCryptor.BlockSessionTimeout.Value);
        }

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
            => new MainWindowVisualStateConfiguration(MainWindowVisualState.ContextMenu, this);

        public bool IsEnabled { get => GetValue<bool>(); set => SetValue(value); }

        public ICommand ConfigureExclusionsCommand { get; }

        public ICommand ConfigureMaskedExclusionsCommand { get; }

        public bool HasUncommitedChanges
        {
            // Covers both stages: edits still held in the transaction, and changes the monitor
            // itself still reports until they are applied or reverted.
            get { return _settings.HasChanges || _settingsMonitor.HasChanges; }
        }

        public bool SaveInProgress { get { return _settingsMonitor.SaveInProgress; } }

        public UInt32 BlockSessionTimeout { get => GetValue<UInt32>(); set => SetValue(value); }

        public Action SharedFoldersAction { get => GetValue<Action>(); set => SetValue(value); }

        public ProtectionScopeViewModel ProtectionScope { get; }

        public void Commit()
        {
            // The scope check runs before anything is written, so a rejected scope leaves both the
            // transaction and the monitor untouched.
            if (ProtectionScope.CanCommit())
            {
                Tracer.TraceInformation("AnticryptorSettings changes");
                // The transaction is committed before ApplyChanges so the monitor receives the
                // edited values before it is told to apply them.
                _settings.Commit();
                _settingsMonitor.ApplyChanges();
                // Neither commit call is shown raising this notification, so the dirty flag is
                // refreshed by hand.
                RaisePropertyChanged(() => HasUncommitedChanges);
            }
            else
            {
                ShowErrorRequest.Raise();
            }
        }

        /// <summary>
        /// Unlike Commit this runs no validation: it drops pending transaction edits, reverts the
        /// monitor as well, then refreshes the dirty flag.
        /// </summary>
        public void Discard()
        {
            Tracer.TraceInformation("Revert AnticryptorSettings changes");
            _settings.Discard();
            _settingsMonitor.RevertChanges();
            RaisePropertyChanged(() => HasUncommitedChanges);
        }

        /// <summary>
        /// Reading _settings.Value means bound properties show uncommitted edits; ChangeModel
        /// applies setters through Configure, which fires Configured.
        /// </summary>
        protected override Settings Model { get { return _settings.Value; } }
        protected override void ChangeModel(Action<Settings> change) => _settings.Configure(change);

        private readonly ICompatibilityLayerSettings<Settings> _settingsMonitor;
        private readonly ICommitableConfigurableValue<Settings> _settings;
    }
}
