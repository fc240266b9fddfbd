/*
 * Registered as the singleton ICurrentUiThemeProvider; it always reports ProductUiTheme.Default,
 * and the localization folder name is that value's ToString() text.
 */
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;

namespace NorveVia.Kes.UI.Shell.UiThemeManager;

[RegisterType(LifetimeType.Singleton, typeof(ICurrentUiThemeProvider))]
public sealed class KesCurrentUiThemeManager : ICurrentUiThemeProvider
{
    public ProductUiTheme CurrentUiTheme => ProductUiTheme.Default;

    public string GetUiThemeLocalizationFolderName() => CurrentUiTheme.ToString();
}
