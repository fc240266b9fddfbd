/*
 * Adds the registration status to the master password change control: a subscription to
 * registration changes re-raises IsUserRegistered and the command's can-execute state on the UI
 * thread, IsSyncEnabled is forced false while the status is Offline, and CanChangeMasterPassword
 * is true whenever the user is offline. Otherwise it needs sync enabled, a registered user and
 * IsValidSyncSatus all at once. Because && binds tighter than ||, an Offline status gives true,
 * while a registered user with sync disabled gives false.
 */
using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.General.ViewModel;
using NorveVia.Zalsalio.UI.Services;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Settings.ViewModel;
using NorveVia.Zalsalio.UI.Statistics.UI.Interfaces;
using NorveVia.Zalsalio.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using System;

namespace NorveVia.Zalsalio.UI.B2C.Settings.ViewModel
{
    public class ChangeMasterPasswordControlB2CViewModel : ChangeMasterPasswordControlViewModel
    {
        private readonly IRegistrationInfoProvider _registrationInfo;

        public ChangeMasterPasswordControlB2CViewModel(
            IRegistrationInfoProvider registrationInfo,
            ISynchronizationManager synchronizationManager,
            IUiStatisticsSender uiStatisticsSender,
            Lazy<ISettingsUpdateNotifier> settingsNotifier,
            Func<ChangePasswordViewModel> changePasswordViewModelFactory)
            : base(synchronizationManager, uiStatisticsSender, settingsNotifier, changePasswordViewModelFactory)
        {
            _registrationInfo = Guard.EnsureArgumentIsNotNull(registrationInfo, nameof(registrationInfo));
            // Subscribes in the constructor so that registration changes reach the view model for
            // its whole lifetime.
            _registrationInfo.RegistrationStatusChanged += OnRegistrationStatusChanged;
        }

        /// <inheritdoc/>
        public override bool IsSyncEnabled => !IsOffline && base.IsSyncEnabled;

        /// <inheritdoc/>
        public override void UpdateSyncStatus()
        {
            base.UpdateSyncStatus();
            // The base refreshes its sync state first, then IsOffline is raised so bindings also
            // re-read the registration status.
            RaisePropertyChanged(nameof(IsOffline));
        }

        private void OnRegistrationStatusChanged(RegistrationStatus oldStatus, RegistrationStatus newStatus)
        {
            // The event can come from a thread other than the UI thread, so the notifications are
            // posted to the UI dispatcher.
            Executers.InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(IsUserRegistered));
                // Re-queries the command so its enabled state follows the new registration status.
                ChangeMasterPasswordCommand.RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        ///     User registration status (Ucp)
        /// </summary>
        public bool IsUserRegistered => _registrationInfo.RegistrationStatus == RegistrationStatus.UserRegistered;

        /// <summary>
        ///     Offline status
        /// </summary>
        public bool IsOffline => _registrationInfo.RegistrationStatus == RegistrationStatus.Offline;

        /// <inheritdoc/>
        protected override bool CanChangeMasterPassword()
                => IsOffline || IsSyncEnabled && IsUserRegistered && IsValidSyncSatus;
    }
}
