// Stand-in for the Zalsalio UI host (absent): the base of 052's master-password settings block, with the members
// 052's block overrides or calls: the change command is allowed while synchronization is enabled and its status
// valid as the host's synchronization manager reports them; the change-password dialog is the host's and not here,
// so the command shows nothing. The dialog's view model and the synchronization manager are declared only.
using System;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Statistics.UI.Interfaces;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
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
    public abstract class ChangePasswordViewModel
    {
    }

    public class ChangeMasterPasswordControlViewModel : BaseViewModel
    {
        private readonly ISynchronizationManager _synchronizationManager;

        public ChangeMasterPasswordControlViewModel(
            ISynchronizationManager synchronizationManager,
            IUiStatisticsSender uiStatisticsSender,
            Lazy<ISettingsUpdateNotifier> settingsNotifier,
            Func<ChangePasswordViewModel> changePasswordViewModelFactory)
        {
            _synchronizationManager = Guard.EnsureArgumentIsNotNull(synchronizationManager, nameof(synchronizationManager));

            ChangeMasterPasswordCommand = new DelegateCommand(ChangeMasterPassword, CanChangeMasterPassword);
        }

        public DelegateCommand ChangeMasterPasswordCommand { get; }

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

        /// <summary>
        /// Would show the host's change-password dialog, which is not here.
        /// </summary>
        private void ChangeMasterPassword()
        {
        }
    }
}
