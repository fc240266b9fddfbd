using System;
using System.Windows.Input;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    /// <summary>
    /// One tile of a settings catalog: which tile it is, and the command that opens its settings
    /// page. Tiles with a state of their own derive from it.
    /// </summary>
    public class SettingsTileViewModel : BaseViewModel
    {
        public SettingsTileViewModel(SettingsTile settingsType, Action showSettings)
            : this(settingsType, new DelegateCommand(Guard.EnsureArgumentIsNotNull(showSettings, null, nameof(showSettings))))
        {
        }

        /// <summary>
        /// The tracer records each opening of the tile's settings page.
        /// </summary>
        public SettingsTileViewModel(SettingsTile settingsType, Action showSettings, ITracer tracer)
            : this(settingsType, showSettings)
        {
            Guard.ArgumentIsNotNull(tracer, null, nameof(tracer));
            ShowSettingsCommand = new DelegateCommand(() =>
            {
                tracer.TraceInformation($"Show settings of the {settingsType} tile");
                showSettings();
            });
        }

        public SettingsTileViewModel(SettingsTile settingsType, ICommand showSettingsCommand)
        {
            SettingsType = settingsType;
            ShowSettingsCommand = Guard.EnsureArgumentIsNotNull(showSettingsCommand, null, nameof(showSettingsCommand));
        }

        public SettingsTile SettingsType { get; }

        public ICommand ShowSettingsCommand { get; }
    }
}
