/*
 * Sets up the global localization manager with the current culture and theme, the Draveza
 * localizer factory, and an assembly resource browser over the "resources/" folder. It also
 * registers a URI pattern for each localizer kind. All three exception hooks go to one handler,
 * which marks the exception handled and passes it to the exception policy. After initialization,
 * the manager is told about each later culture change.
 */
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Visuals.Localization.Localizers;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Files;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Xaml;
using NorveVia.UI.Framework.UiKit.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Metadata;
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace NorveVia.UI.Core.Visuals.Localization
{
    public class PlatformLocalizationManagerInitializer
    {
        public void Initialize(bool isReleaseMode)
        {
            LocExceptionPolicySettings.IsReleaseMode = isReleaseMode;

            var resourcesFolder = "resources/";
            var culture = LocalizationPropertiesManager.Culture;
            var theme = LocalizationPropertiesManager.UiTheme;

            // The manager passes its parameter factory into this lambda, which wraps it in the
            // Draveza factory that picks the localizer classes. Each scope pattern puts the scope
            // into {scope}; for an XAML scope "Main" the pattern reads
            // "dictionaries/Main.(xaml|baml)".
            LocalizationManager.Initialize(new LocalizationParameters(culture, factory => new DravezaLocalizerFactory(factory))
            {
                Theme = theme,
                ResourceBrowsers = new IResourceBrowser[] { new AssemblyResourceBrowser(resourcesFolder, true, GetAssembliesPriority()) },
                ExceptionPolicySettings = new LocExceptionPolicySettings()
                {
                    MarkupExceptionHandler = ProcessLocException,
                    LocalizerExceptionHandler = ProcessLocException,
                    ResourceExceptionHandler = ProcessLocException
                },
                MetadataStorageSettings = new MetadataStorageSettings()
                {
                    CleanupDefered = true
                },
                LocalizerSettings = new LocalizerSettings()
                {
                    ScopeUriPatterns = new Dictionary<Type, string>
                    {
                        { typeof(IXamlLocalizer), "dictionaries/{scope}.(xaml|baml)" },
                        { typeof(IStringLocalizer), "{scope}" },
                        { typeof (IImageLocalizer), "images/{scope}" },
                        { typeof (IFileLocalizer), "{scope}" }
                    }
                }
            });

            // Subscribed after Initialize, so LocalizationManager.Current exists when the handler
            // first runs. The handler passes the full culture name.
            LocalizationPropertiesManager.OnCultureChanged += () => LocalizationManager.Current.ChangeCulture(LocalizationPropertiesManager.FullCultureName);
        }

        /// <summary>
        /// Returns an empty list here; subclasses can override it to supply the list passed to the
        /// resource browser.
        /// </summary>
        protected virtual IList<string> GetAssembliesPriority()
        {
            return new List<string>();
        }

        private void ProcessLocException(LocExceptionArgs args)
        {
            // Handled is set before the policy call, so it stays set even if that call throws.
            args.Handled = true;
            ExceptionPolicy.ProcessException(args.Exception, args.Description);
        }
    }
}
