using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;

namespace NorveVia.UI.Framework.UiKit.Localization
{
    /// <summary>
    /// The process's localization: set up once by <see cref="Initialize"/>, then asked for the
    /// localizer of a scope.
    /// </summary>
    public static class LocalizationManager
    {
        private static LocalizationEngine _current;

        public static event EventHandler CultureChanged;

        public static bool IsInitialized => _current != null;

        public static LocalizationEngine Current => _current ?? throw new LocException("The localization is not initialized");

        public static LocalizationCultureInfo DisplayCulture => Current.DisplayCulture;

        public static LocalizationCultureInfo FormatCulture => IsInitialized ? Current.FormatCulture : new LocalizationCultureInfo(CultureInfo.CurrentCulture);

        /// <summary>
        /// The culture of the operating system's user interface.
        /// </summary>
        public static LocalizationCultureInfo OsCulture => new LocalizationCultureInfo(CultureInfo.InstalledUICulture);

        public static string CultureName => DisplayCulture.Culture;

        public static void Initialize(LocalizationParameters parameters)
        {
            var engine = new LocalizationEngine(parameters);
            engine.CultureChanged += (sender, args) => CultureChanged?.Invoke(sender, args);
            _current = engine;
        }

        public static T GetLocalizer<T>(string scope) where T : class, ILocalizer => Current.LocalizerFactory.Resolve<T>(scope);

        public static void ChangeCulture(string culture) => Current.ChangeCulture(culture);

        public static void ChangeTheme(string theme) => Current.ChangeTheme(theme);

        public static void ResetCache() => Current.ResetCache();
    }
}
