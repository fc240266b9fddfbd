using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Settings.ViewModel.Performance
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;

    /// <summary>
    /// View model of the file anti-virus pause page; the launcher hands it the caller's settings.
    /// </summary>
    public sealed class FileAntivirusPauseSettingsViewModel
    {
        private readonly ICommitableConfigurableValue<Settings> _settings;

        public FileAntivirusPauseSettingsViewModel(ICommitableConfigurableValue<Settings> settings)
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings, nameof(settings));
        }
    }
}
