/*
 * Extends the theme data storage with saving a ProductUiTheme, returning success as a bool.
 */
using NorveVia.UI.Framework.UiKit.Theme;

namespace NorveVia.UI.Core.UiTheme;

public interface ICurrentUiThemeStorage : IThemeManagerDataStorage
{
    bool Save(ProductUiTheme currentUiTheme);
}
