/*
 * Provides a fixed dark UI theme: CurrentUiTheme is always Dark and the localization folder name
 * is always "dark". The constructor writes that theme to the registry through the base storage
 * class and traces whether the write succeeded.
 */
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Storage;

namespace NorveVia.Kis.UI.Shell.UiThemeManager
{
    public sealed class ZennonixCurrentUiThemeManager : CurrentUiThemeStorage, ICurrentUiThemeProvider
    {
        public ZennonixCurrentUiThemeManager(IRegistry registry) : base(registry)
        {
            var success = SaveCurrentTheme(CurrentUiTheme);
            Tracer.TraceDebug($"{CurrentUiTheme} UI theme {(success ? "was" : "wasn\'t")} saved in registry");
        }

        public ProductUiTheme CurrentUiTheme => ProductUiTheme.Dark;

        public string GetUiThemeLocalizationFolderName()
        {
            return "dark";
        }

        /// <summary>
        /// Static field initializers run before any instance constructor, so Tracer is already set
        /// when the constructor uses it.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("ThemeManager");
    }
}
