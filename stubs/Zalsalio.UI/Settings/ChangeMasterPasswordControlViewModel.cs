// Stand-in for the Zalsalio UI host (absent): the base of 052's master-password settings block, with the members
// 052's block overrides or calls: the change command opens the change-password dialog the factory makes (a saved
// change is told to the settings notifier), allowed while synchronization is enabled and its status valid as the
// host's synchronization manager reports them. The dialog's own view model and the synchronization manager are the
// host's: declared only.
using System;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Statistics.UI.Interfaces;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Prism.Regions;

namespace NorveVia.Zalsalio.UI.Settings.Services
{
    /// <summary>
    /// The vault's synchronization with the online account.
    /// </summary>
    public interface ISynchronizationManager
    {
        bool IsSyncEnabled { get; }

        bool IsSyncStatusValid { get; }
    }
}

namespace NorveVia.Zalsalio.UI.Settings.ViewModel
{
    /// <summary>
    /// The change-password dialog's model (the host's).
    /// </summary>
    public abstract class ChangePasswordViewModel : ConfirmationObject
    {
    }

    public class ChangeMasterPasswordControlViewModel : BaseViewModel
    {
        private readonly ISynchronizationManager _synchronizationManager;
        private readonly Lazy<ISettingsUpdateNotifier> _settingsNotifier;
        private readonly Func<ChangePasswordViewModel> _changePasswordViewModelFactory;

        public ChangeMasterPasswordControlViewModel(
            ISynchronizationManager synchronizationManager,
            IUiStatisticsSender uiStatisticsSender,
            Lazy<ISettingsUpdateNotifier> settingsNotifier,
            Func<ChangePasswordViewModel> changePasswordViewModelFactory)
        {
            _synchronizationManager = Guard.EnsureArgumentIsNotNull(synchronizationManager, nameof(synchronizationManager));
            Guard.ArgumentIsNotNull(uiStatisticsSender, nameof(uiStatisticsSender));
            _settingsNotifier = Guard.EnsureArgumentIsNotNull(settingsNotifier, nameof(settingsNotifier));
            _changePasswordViewModelFactory = Guard.EnsureArgumentIsNotNull(changePasswordViewModelFactory, nameof(changePasswordViewModelFactory));

            ChangeMasterPasswordCommand = new DelegateCommand(ChangeMasterPassword, CanChangeMasterPassword);
        }

        public DelegateCommand ChangeMasterPasswordCommand { get; }

        public ConfirmationRequest<ChangePasswordViewModel> ChangePasswordRequest { get; } = new ConfirmationRequest<ChangePasswordViewModel>();

        public virtual bool IsSyncEnabled => _synchronizationManager.IsSyncEnabled;

        public bool IsValidSyncSatus => _synchronizationManager.IsSyncStatusValid;

        public virtual void UpdateSyncStatus()
        {
            RaisePropertyChanged(nameof(IsSyncEnabled));
            RaisePropertyChanged(nameof(IsValidSyncSatus));
            ChangeMasterPasswordCommand.RaiseCanExecuteChanged();
        }

        protected virtual bool CanChangeMasterPassword() => IsSyncEnabled && IsValidSyncSatus;

        /// <summary>
        /// Told when the settings dialog is navigated to and from; the stand-in does nothing then.
        /// </summary>
        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        private void ChangeMasterPassword()
            => ChangePasswordRequest.Raise(_changePasswordViewModelFactory(), () => _settingsNotifier.Value.NotifyAboutSettingsSave());
    }
}
