using System;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    /// <summary>
    /// A settings tile with an on/off switch for its protection component. IsOn reads the state
    /// each time; a tile that does not override SetState shows the state and ignores the switch.
    /// </summary>
    public abstract class SwitchSettingsTileViewModel : SettingsTileViewModel
    {
        protected SwitchSettingsTileViewModel(SettingsTile settingsType, IProtectionComponent protectionComponent, Action showSettings)
            : base(settingsType, showSettings)
        {
            ProtectionComponent = Guard.EnsureArgumentIsNotNull(protectionComponent, null, nameof(protectionComponent));
        }

        public IProtectionComponent ProtectionComponent { get; }

        public bool IsOn
        {
            get => GetState();
            set
            {
                if (value != GetState())
                {
                    SetState(value);
                }
                RaisePropertyChanged();
            }
        }

        protected abstract bool GetState();

        protected virtual void SetState(bool enabled)
        {
        }
    }
}
