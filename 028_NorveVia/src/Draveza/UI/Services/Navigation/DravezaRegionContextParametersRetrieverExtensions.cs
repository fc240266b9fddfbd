/*
 * Looks up the navigation parameter keyed by the string form of
 * NavigationContextKeys.ApplicationSettings and returns it typed as a commitable configurable
 * Settings value.
 */
using NorveVia.UI.Common.Navigation;

using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.SolvenoSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kis.UI.Services.Navigation
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
    public static class DravezaRegionContextParametersRetrieverExtensions
    {
        /// <summary>
        /// The key is the enum member's ToString() name, so whatever stored this parameter must
        /// have used that exact string.
        /// </summary>
        public static ICommitableConfigurableValue<Settings> ExtractApplicationSettings(this RegionContextParametersRetriever parametersRetriever)
            => parametersRetriever.ExtractParameter<ICommitableConfigurableValue<Settings>>(NavigationContextKeys.ApplicationSettings.ToString()); 
    }
}
