using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Metadata;
using NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers;

namespace NorveVia.UI.Framework.UiKit.Localization
{
    /// <summary>
    /// What the localization engine starts with: culture, theme, resources, the factory of its
    /// localizers and where its failures go.
    /// </summary>
    public sealed class LocalizationParameters
    {
        public LocalizationParameters(string culture, Func<LocalizerParameterFactory, ILocalizerFactory> localizerFactory)
        {
            Culture = culture;
            LocalizerFactory = localizerFactory;
        }

        public LocalizationParameters(string culture, string theme, string cultureDirectoryPath, string fallbackCultureFullDirectoryPath, Func<LocalizerParameterFactory, ILocalizerFactory> localizerFactory)
        {
            Culture = culture;
            Theme = theme;
            CultureDirectoryPath = cultureDirectoryPath;
            FallbackCultureFullDirectoryPath = fallbackCultureFullDirectoryPath;
            LocalizerFactory = localizerFactory;
        }

        /// <summary>
        /// The full culture name, tail included.
        /// </summary>
        public string Culture { get; set; }

        [Obsolete("Use Culture")]
        public string CultureName => Culture;

        public string Theme { get; set; }

        /// <summary>
        /// A folder under each resource root that holds this product's resources.
        /// </summary>
        public string Prefix { get; set; }

        public string CultureDirectoryPath { get; set; }

        [Obsolete("Use CultureDirectoryPath")]
        public string FallbackCultureFullDirectoryPath { get; set; }

        public Func<LocalizerParameterFactory, ILocalizerFactory> LocalizerFactory { get; set; }

        public IResourceBrowser[] ResourceBrowsers { get; set; }

        public LocExceptionPolicySettings ExceptionPolicySettings { get; set; }

        public MetadataStorageSettings MetadataStorageSettings { get; set; }

        public LocalizerSettings LocalizerSettings { get; set; }
    }
}
