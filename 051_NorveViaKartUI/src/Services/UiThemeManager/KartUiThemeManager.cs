/*
 * Fixes the UI theme to Kart and uses that enum's name as the localization folder name.
 */
using NorveVia.UI.Core.UiTheme;

namespace NorveVia.Kart.UI.Services.UiThemeManager
{
	public sealed class KartUiThemeManager : ICurrentUiThemeProvider
	{
		public ProductUiTheme CurrentUiTheme => ProductUiTheme.Kart;

		public string GetUiThemeLocalizationFolderName() => CurrentUiTheme.ToString();
	}
}
