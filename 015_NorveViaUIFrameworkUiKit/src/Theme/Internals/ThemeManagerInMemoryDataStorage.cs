namespace NorveVia.UI.Framework.UiKit.Theme.Internals;

/// <summary>
/// Keeps the user's theme for the life of the process only.
/// </summary>
public sealed class ThemeManagerInMemoryDataStorage : IThemeManagerDataStorage
{
    public ThemeName? UserTheme { get; set; }
}
