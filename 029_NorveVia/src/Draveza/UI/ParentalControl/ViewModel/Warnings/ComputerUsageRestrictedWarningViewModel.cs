/*
 * Drives the warning shown when computer use is restricted, on top of the base countdown. It reads
 * the parental-control settings for the user from the identity provider. It closes through
 * ReadyToClose if those settings show parental control turned off, whether at construction or
 * after a later settings change. The disable command first asks the password checker, and only a
 * true result turns off the user's Enabled flag and applies the settings. Cancel, disable and the
 * turned-off-in-settings path each detach the Changed handler themselves.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.PasswordProtection;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Warnings
{
    public class ComputerUsageRestrictedWarningViewModel : ParentalControlWarningViewModel
    {
        private readonly string _userId;
        private readonly ISettingsApplier _settingsApplier;
        private readonly ISettingsWithEnabled<ParentalControlExTaskSettings> _settingsController;
        private ParentalControlExTaskSettings _settings;
        private ParentalControlExUserSettings _userSettings;

        public ComputerUsageRestrictedWarningViewModel(
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            ParentalControlTimeProvider timeProvider,
            System.DateTime terminateTime,
            ProductType productType,
            IIdentityProvider identityProvider)
            : base(terminateTime, timeProvider, productType)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(settingsApplier, nameof(settingsApplier));
            Guard.ArgumentIsNotNull(passwordAllowanceChecker, nameof(passwordAllowanceChecker));
            Guard.ArgumentIsNotNull(identityProvider, nameof(identityProvider));

            _userId = identityProvider.CurrentUserSid;
            _settingsApplier = settingsApplier;
            _settingsController = settingsManager.ParentalControlSettings;
            // Subscribing before ReloadSettings matters. If the user is already turned off,
            // ReloadSettings unsubscribes and closes at once, and a subscription added afterwards
            // would stay attached to a closed warning.
            _settingsController.Changed += OnSettingsChanged;
            ReloadSettings();

            DisableParentalControlCommand = new DelegateCommand(() =>
            {
                // The continuation is scheduled on the synchronization context that is current
                // when the command runs. DisableParentalControl, and with it ReadyToClose,
                // therefore run there and not on a thread-pool thread.
                passwordAllowanceChecker.CheckActionAllowedAsync(SecureDesktopRequestReason.DisablePasswordProtection,
                    SecureDesktopRequestMode.NeutralColors).ContinueWith(t =>
                {
                    // When checker is closed we need to continue only if password is setted and is correct.
                    // This fix the problem:
                    // If user out of PasswordFreePeriod then after clicking Disable parental control in page he could click duble time
                    // and bypass pass-words check.
                    if (t.Result)
                    {
                        DisableParentalControl();
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            });
        }

        public bool IsCheckingPassword { get; private set; }

        public CheckPasswordViewModel CheckPasswordViewModel { get; private set; }

        public ICommand DisableParentalControlCommand { get; private set; }

        /// <summary>
        /// Closes without touching settings, so the user's Enabled flag stays as it was.
        /// </summary>
        public void CancelWarning()
        {
            _settingsController.Changed -= OnSettingsChanged;
            ReadyToClose();
        }

        private void DisableParentalControl()
        {
            // Only the cached _userSettings is changed. _settings, read in the same ReloadSettings
            // call, is what gets passed to the applier with the saved notification suppressed.
            _userSettings.Enabled = false;
            _settingsApplier.ApplyWithSupressSettingsSavedNotification(_settingsController, _settings);
            ParCtrlTrace.Tracer.TraceInformation($"Parental control is disabled for user {_userId} from 'Computer usage restricted' warning.");
            _settingsController.Changed -= OnSettingsChanged;
            ReadyToClose();
        }

        private void OnSettingsChanged(object sender, object e)
        {
            // A warning closed by its countdown detaches here, on the first change after it.
            if (TimeoutExpired)
            {
                _settingsController.Changed -= OnSettingsChanged;
                return;
            }
            ReloadSettings();
        }

        /// <summary>
        /// Both cached objects are replaced on each call, so DisableParentalControl always edits
        /// the latest settings this view model has read. Only Enabled == false closes the warning;
        /// any other value leaves it open.
        /// </summary>
        private void ReloadSettings()
        {
            _settings = _settingsController.GetSettings();
            _userSettings = _settings.GetPerUserSettings(_userId);
            if (_userSettings.Enabled == false)
            {
                ParCtrlTrace.Tracer.TraceInformation($"Parental control is disabled for user {_userId} from settings.");
                _settingsController.Changed -= OnSettingsChanged;
                ReadyToClose();
            }
        }
    }
}
