/*
 * When the rebranding parameters disable switching the UI theme mode, Initialize pins the theme to
 * the product default by pushing its lowercase name into both the localization properties and the
 * localization manager. Otherwise Initialize changes nothing.
 */
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Ksde.UI.Rebranding
{
    public sealed class RebrandingService
    {
        private readonly IRebrandingParameters _rebrandingParameters;

        public RebrandingService(IRebrandingParameters rebrandingParameters)
        {
            _rebrandingParameters = rebrandingParameters;
        }

        public void Initialize()
        {
            if (_rebrandingParameters.DisableUiThemeModeSwitch)
            {
                // The enum name is lowercased before use, so ProductUiTheme.Default becomes
                // "default".
                var uiTheme = GetDefaultUiTheme().ToString().ToLowerInvariant();

                LocalizationPropertiesManager.UiTheme = uiTheme; // BSLOGIC: Prods don't use the mechanism UiTheme <-> UiColorScheme - but eka-ui (search cpp about m_appliedTheme) requires it
                LocalizationManager.ChangeTheme(uiTheme);
            }
        }

        private ProductUiTheme GetDefaultUiTheme()
        {
            return ProductUiTheme.Default;
        }
    }
}
