using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Resources;

namespace NorveVia.UI.Framework.UiKit.Localization
{
    /// <summary>
    /// One running localization: its culture and theme, its resources and its localizers. A change
    /// of culture or theme drops every cached localizer, so the next request reads the resources of
    /// the new culture.
    /// </summary>
    public sealed class LocalizationEngine
    {
        public LocalizationEngine(LocalizationParameters parameters)
        {
            Parameters = Guard.EnsureArgumentIsNotNull(parameters, null, nameof(parameters));
            DisplayCulture = new LocalizationCultureInfo(parameters.Culture);
            Theme = parameters.Theme;
            ExceptionPolicy = new LocExceptionPolicy(parameters.ExceptionPolicySettings);
            ResourceProvider = new ResourceProvider(parameters.ResourceBrowsers);
            var parameterFactory = new LocalizerParameterFactory(parameters, ResourceProvider, () => DisplayCulture, () => Theme, ExceptionPolicy);
            LocalizerFactory = parameters.LocalizerFactory != null
                ? parameters.LocalizerFactory(parameterFactory)
                : new LocalizerFactory(parameterFactory);
        }

        public event EventHandler CultureChanged;

        public LocalizationParameters Parameters { get; }

        public LocalizationCultureInfo DisplayCulture { get; private set; }

        /// <summary>
        /// The culture of numbers and dates: the thread's culture, where the user's regional
        /// settings live.
        /// </summary>
        public LocalizationCultureInfo FormatCulture => new LocalizationCultureInfo(CultureInfo.CurrentCulture);

        public string Theme { get; private set; }

        public LocExceptionPolicy ExceptionPolicy { get; }

        public ResourceProvider ResourceProvider { get; }

        public ILocalizerFactory LocalizerFactory { get; }

        public void ChangeCulture(string culture)
        {
            DisplayCulture = new LocalizationCultureInfo(culture);
            ResetCache();
            CultureChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ChangeTheme(string theme)
        {
            Theme = theme;
            ResetCache();
            CultureChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ResetCache() => LocalizerFactory.ResetCache();
    }
}
