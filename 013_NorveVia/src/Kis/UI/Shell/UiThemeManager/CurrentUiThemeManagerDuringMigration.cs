/*
 * Reports the UI theme during migration. CurrentUiTheme is read from the theme manager once, at
 * construction, and stays fixed. The localization folder name is read from the theme manager on
 * every call.
 */
using System;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.UiKit.Theme;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Shell.UiThemeManager
{
    public sealed class CurrentUiThemeManagerDuringMigration : ICurrentUiThemeProvider
    {
        public CurrentUiThemeManagerDuringMigration(IRegistry registry, IThemeManager themeManager, ProductType productType)
        {
            _themeManager = themeManager.EnsureArgumentIsNotNull(nameof(themeManager));
            _registry = registry.EnsureArgumentIsNotNull(nameof(registry));
            _productType = productType;
            // A snapshot: later theme changes in the manager do not update CurrentUiTheme.
            CurrentUiTheme = _themeManager.Theme.Cast();
            Tracer.TraceInformation($"UI start with {CurrentUiTheme} theme");
        }

        private readonly ProductType _productType;
        private readonly IThemeManager _themeManager;
        private readonly IRegistry _registry;

        public ProductUiTheme CurrentUiTheme { get; }

        /// <summary>
        /// The lower-cased theme name, e.g. a Dark theme value yields dark.
        /// </summary>
        public string GetUiThemeLocalizationFolderName() => _themeManager.Theme.ToString().ToLowerInvariant();

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(@"ThemeManager");
    }
}
