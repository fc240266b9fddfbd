/*
 * Applies a fixed UI theme at startup when the rebranding parameters disable switching the theme
 * mode, and does nothing in autotest mode. The constructor copies the autotest flag and product
 * type from the startup parameters. Initialize must be called separately for anything to take
 * effect.
 */
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Platform.UI.Shell.Services.Rebranding
{
	public sealed class RebrandingService
	{
		public RebrandingService(
			ShellStartupParameters shellParameters,
			IRebrandingParameters rebrandingParameters)
		{
			_isAutotestMode = shellParameters.IsAutotestMode;
			_productType = shellParameters.ProductType;
			_rebrandingParameters = rebrandingParameters;
		}


		public void Initialize()
		{
			if (_isAutotestMode)
				return;

			if (_rebrandingParameters.DisableUiThemeModeSwitch)
			{
				// Zennonix and Kes-based products get "dark"; others get the lowercased name of
				// ProductUiTheme.Default, "default".
				var theme = GetDefaultUiTheme().ToString().ToLowerInvariant();
				LocalizationPropertiesManager.UiTheme = theme;
				LocalizationManager.ChangeTheme(theme);
			}
		}


		private ProductUiTheme GetDefaultUiTheme()
		{
			// Zennonix and Kes-based products default to the dark theme; all others use Default.
			return _productType.IsZennonix() || _productType.IsKesBased()
				? ProductUiTheme.Dark
				: ProductUiTheme.Default;
		}


		private readonly bool _isAutotestMode;
		private readonly ProductType _productType;
		private readonly IRebrandingParameters _rebrandingParameters;
	}
}
