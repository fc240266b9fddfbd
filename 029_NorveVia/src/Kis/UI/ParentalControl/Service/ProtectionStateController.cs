/*
 * Keeps the KidSafe running flag, raising a change event on each set, and can switch parental
 * control off for every user account in one settings write. The settings manager and the account
 * provider are created lazily from factories on first use in DisableProtectionForAllAccounts, so
 * construction only checks that the factories are non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public sealed class ProtectionStateController
    {
        public event EventHandler KidSafeProtectionStateChanged = EmptyDelegate.For<EventHandler>();

        public ProtectionStateController(Func<ISettingsManager> settingsManager, Func<IUserAccountInfoProvider> accountInfoProvider)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(accountInfoProvider, nameof(accountInfoProvider));

            _settingsManager = new Lazy<ISettingsManager>(settingsManager);
            _accountInfoProvider = new Lazy<IUserAccountInfoProvider>(accountInfoProvider);
        }

        public void DisableProtectionForAllAccounts()
        {
            ISettingsWithEnabled<ParentalControlExTaskSettings> controller = _settingsManager.Value.ParentalControlSettings;
            ParentalControlExTaskSettings settings = controller.GetSettings();
            // Account IDs are copied into a list before the per-user lookups; with no accounts the
            // loop does nothing and Apply still writes the unchanged settings.
            List<string> accountCollection = _accountInfoProvider.Value.GetAccountsIdList().ToList();

            // Select is deferred, so GetPerUserSettings runs for each account only as the foreach
            // enumerates it.
            var perUserSettings = accountCollection
                .Select((string account) => ParentalControlSettings.GetPerUserSettings(settings, account));

            foreach (ParentalControlExUserSettings v in perUserSettings)
            {
                v.Enabled = false;
            }

            // One Apply call writes the edited settings after all accounts are processed.
            controller.Apply(settings);
            ParCtrlTrace.Tracer.TraceInformation("Settings disabled for all accounts.");
        }

        public bool IsSafeKidsProtectionRunning()
        {
            return _isSafeKidsProtectionRunning;
        }

        /// <summary>
        /// The event fires on every call, even when the flag already held the requested value.
        /// </summary>
        public void TurnOnOffKidSafeProtection(bool turnOnOff)
        {
            _isSafeKidsProtectionRunning = turnOnOff;
            KidSafeProtectionStateChanged(this, EventArgs.Empty);
        }

        private bool _isSafeKidsProtectionRunning = false;
        private readonly Lazy<IUserAccountInfoProvider> _accountInfoProvider;
        private readonly Lazy<ISettingsManager> _settingsManager;
    }
}
