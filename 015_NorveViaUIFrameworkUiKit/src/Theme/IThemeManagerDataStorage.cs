namespace NorveVia.UI.Framework.UiKit.Theme;

/// <summary>
/// Keeps the theme the user chose; null when the user chose none.
/// </summary>
public interface IThemeManagerDataStorage
{
    ThemeName? UserTheme { get; set; }
}
