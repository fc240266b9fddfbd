using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;

namespace NorveVia.UI.Core.Shared.Ipm
{
    /// <summary>
    /// IPM news settings.
    /// </summary>
    public sealed class IpmNewsSettings
    {
        private readonly IIpmUserPreferences _userPreferences;
        /// <summary>
        /// Assigned by LoadSettings in the constructor before any member can read it.
        /// </summary>
        private IpmUserPersistentSettings _currentSettings = null!;
        /// <summary>
        /// Filled through ref by GetUserSettings. It holds the stored state that HasChanges
        /// compares against.
        /// </summary>
        private IpmUserPersistentSettings _defaultSettings = new IpmUserPersistentSettings();

        /// <summary>
        /// Initializes a new instance of the <see cref="IpmNewsSettings"/> class.
        /// </summary>
        /// <param name="userPreferencesStorage">IPM user preferences.</param>
        /// <param name="identityProvider">User identity.</param>
        public IpmNewsSettings(IIpmUserPreferencesPersistentStorage userPreferencesStorage, IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(userPreferencesStorage);
            Guard.ArgumentIsNotNull(identityProvider);
            _userPreferences = userPreferencesStorage.GetUserPreferences(identityProvider.CurrentUserSid);
            Guard.IsNotNull(_userPreferences, nameof(_userPreferences) + " must be not null.");
            LoadSettings();
        }

        /// <summary>
        /// Notify that NewsEnabled state has been changed.
        /// </summary>
        public event DataEventHandler<bool> NewsEnabledChanged = EmptyDelegate.For<DataEventHandler<bool>>();

        /// <summary>
        /// Is bulk apply <see cref="IpmNewsSettings"/> on edit prferences.
        /// </summary>
        public bool IsBulkApply { get; set; }

        /// <summary>
        /// Determines if NEWS at application are enabled for current user.
        /// </summary>
        public bool EnableNews
        {
            get => _currentSettings.EnableNews;
            set
            {
                // An unchanged value causes no save and no event.
                if (EnableNews == value)
                    return;

                _currentSettings.EnableNews = value;

                // In bulk mode the change stays only in _currentSettings until ApplyChanges is
                // called. RevertChanges discards it.
                if (!IsBulkApply)
                {
                    ApplyChanges();
                }

                // Raised in both modes, and it carries the new value.
                NewsEnabledChanged(this, new DataEventArgs<bool>(EnableNews));
            }
        }

        /// <summary>
        /// Use simple IPM news view.
        /// Simple view only display news.
        /// Full view enables subscription, search and categories.
        /// </summary>
        public bool EnableSimpleNews => _currentSettings.EnableSimpleNews;

        /// <summary>
        /// Indicates whether settings were changed.
        /// </summary>
        public bool HasChanges => !_currentSettings.Equals(_defaultSettings);

        /// <summary>
        /// Apply changes applies to settings.
        /// </summary>
        public void ApplyChanges()
        {
            _userPreferences.SetUserSettings(_currentSettings);
            // Reloading after the save makes the stored state the new baseline, so HasChanges
            // compares against what was just written.
            LoadSettings();
        }

        private void LoadSettings()
        {
            _userPreferences.GetUserSettings(ref _defaultSettings);
            Guard.IsNotNull(_defaultSettings, "_settings must be not null.");
            // A deep copy keeps edits to _currentSettings from altering the baseline held in
            // _defaultSettings.
            _currentSettings = (IpmUserPersistentSettings)EkaStructHelper.DeepCopy(_defaultSettings);
        }

        /// <summary>
        /// Reverts changed settings state.
        /// </summary>
        public void RevertChanges()
        {
            _currentSettings = (IpmUserPersistentSettings)EkaStructHelper.DeepCopy(_defaultSettings);
            // Raised even when the reverted value equals the current one.
            NewsEnabledChanged(this, new DataEventArgs<bool>(EnableNews));
        }
    }
}
