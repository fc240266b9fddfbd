using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Visuals.LockableExtensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Common
{
    /// <summary>
    /// A settings page over settings with an on/off switch and a security level. While active it
    /// follows the settings' changes through OnSettingsChanged.
    /// </summary>
    public abstract class SettingsWithEnabledAndLevelViewModel<TSettings> : LazyBasePolicyViewModel, IActivationAware
    {
        protected SettingsWithEnabledAndLevelViewModel(ISettingsWithEnabledAndLevel<TSettings> settingsWithEnabledAndLevel)
        {
            Guard.ArgumentIsNotNull(settingsWithEnabledAndLevel, nameof(settingsWithEnabledAndLevel));

            SettingsWithEnabledAndLevel = settingsWithEnabledAndLevel;
        }

        protected ISettingsWithEnabledAndLevel<TSettings> SettingsWithEnabledAndLevel { get; }

        /// <summary>
        /// The current settings, pending edits included.
        /// </summary>
        protected TSettings Settings => SettingsWithEnabledAndLevel.GetSettings();

        public bool IsEnabled
        {
            get => SettingsWithEnabledAndLevel.Enabled;
            set
            {
                if (SettingsWithEnabledAndLevel.Enabled == value)
                {
                    return;
                }

                SettingsWithEnabledAndLevel.Enabled = value;
                RaisePropertyChanged(nameof(IsEnabled));
            }
        }

        public SettingsSecurityLevel SettingsSecurityLevel
        {
            get => SettingsWithEnabledAndLevel.CurrentLevel;
            set
            {
                if (SettingsWithEnabledAndLevel.CurrentLevel == value)
                {
                    return;
                }

                SettingsWithEnabledAndLevel.CurrentLevel = value;
                RaisePropertyChanged(nameof(SettingsSecurityLevel));
            }
        }

        public virtual void Activate()
        {
            SettingsWithEnabledAndLevel.Changed += OnSettingsWithEnabledAndLevelChanged;
            OnSettingsChanged();
        }

        public virtual void Deactivate()
        {
            SettingsWithEnabledAndLevel.Changed -= OnSettingsWithEnabledAndLevelChanged;
        }

        /// <summary>
        /// Announces the switch and the level again; derived pages refresh their own state here.
        /// </summary>
        protected virtual void OnSettingsChanged()
        {
            RaisePropertyChanged(nameof(IsEnabled));
            RaisePropertyChanged(nameof(SettingsSecurityLevel));
        }

        private void OnSettingsWithEnabledAndLevelChanged(object sender, EventArgs e) => InUiAsync(OnSettingsChanged);
    }
}
