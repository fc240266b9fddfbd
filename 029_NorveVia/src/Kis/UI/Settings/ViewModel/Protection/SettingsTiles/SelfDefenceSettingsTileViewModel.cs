/*
 * Exposes the self-defence flag from application settings, read fresh from the controller on every
 * access, and raises its change notification whenever the settings-changed handler runs, so
 * bindings re-read the current value.
 */
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.UI.Platform.Services.Settings;
using System;
using AppSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
    public partial class SelfDefenceSettingsTileViewModel : SettingsTileViewModel
    {
        public bool IsSelfDefenseEnabled => ((ISettings<AppSettings>)_applicationSettingsController).GetSettings().SelfDefense.EnableSelfDefence.Value;

        private void OnApplicationSettingsChanged(object sender, EventArgs e) => RaisePropertyChanged(nameof(IsSelfDefenseEnabled));
    }
}
