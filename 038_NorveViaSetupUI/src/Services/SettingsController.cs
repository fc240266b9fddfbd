/*
 * Binds one settings class to an ISettingsProvider so callers do not repeat the type argument.
 * Both methods pass straight through to the provider.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Setup.UI.Services
{
    internal class SettingsController<TSettings> : ISettingsController<TSettings>
        where TSettings : class
    {
        public SettingsController(ISettingsProvider settingsProvider)
        {
            Guard.ArgumentIsNotNull(settingsProvider, null, nameof(settingsProvider));
            _settingsProvider = settingsProvider;
        }

        //================================================

        public TSettings GetSettings() => _settingsProvider.GetSettings<TSettings>();

        public void ApplySettings(TSettings settings) => _settingsProvider.ApplySettings<TSettings>(settings);

        //================================================

        private readonly ISettingsProvider _settingsProvider;
    }
}
