/*
 * Five product themes, Light through Kart, and a provider of the current theme and its
 * localization folder name.
 */
namespace NorveVia.UI.Core.UiTheme;

public enum ProductUiTheme
{
    Light,
    Dark,
    Custom,
    Default,
    Kart,
}

public interface ICurrentUiThemeProvider
{
    ProductUiTheme CurrentUiTheme { get; }
    string GetUiThemeLocalizationFolderName();
}
