/*
 * Two UI themes: Light, the default value 0, and Dark.
 */
namespace NorveVia.UI.Core.ThemeManager;

public enum UiTheme
{
    Light,
    Dark,
}
