using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Visuals.LockableExtensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Common
{
    /// <summary>
    /// A settings page over settings with a security level and no on/off switch (the level-only form
    /// of SettingsWithEnabledAndLevelViewModel). While active it follows the settings' changes through
    /// OnSettingsChanged.
    /// </summary>
    public abstract class SettingsWithLevelViewModel<TSettings> : LazyBasePolicyViewModel, IActivationAware
    {
        protected SettingsWithLevelViewModel(ISettingsWithLevel<TSettings> settingsWithLevel)
        {
            Guard.ArgumentIsNotNull(settingsWithLevel, nameof(settingsWithLevel));

            SettingsWithLevel = settingsWithLevel;
        }

        protected ISettingsWithLevel<TSettings> SettingsWithLevel { get; }

        public SettingsSecurityLevel SettingsSecurityLevel
        {
            get => SettingsWithLevel.CurrentLevel;
            set
            {
                if (SettingsWithLevel.CurrentLevel == value)
                {
                    return;
                }

                SettingsWithLevel.CurrentLevel = value;
                RaisePropertyChanged(nameof(SettingsSecurityLevel));
            }
        }

        public virtual void Activate()
        {
            SettingsWithLevel.Changed += OnSettingsWithLevelChanged;
            OnSettingsChanged();
        }

        public virtual void Deactivate()
        {
            SettingsWithLevel.Changed -= OnSettingsWithLevelChanged;
        }

        /// <summary>
        /// Announces the level again; derived pages refresh their own state here.
        /// </summary>
        protected virtual void OnSettingsChanged()
        {
            RaisePropertyChanged(nameof(SettingsSecurityLevel));
        }

        private void OnSettingsWithLevelChanged(object sender, EventArgs e) => InUiAsync(OnSettingsChanged);
    }
}
