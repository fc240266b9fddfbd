using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Text.RegularExpressions;
using NorveVia.UI.Framework.UiKit.Localization.Resources;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    /// <summary>
    /// What one localizer needs: its scope, the culture and theme, the resources to read and the
    /// path pattern of its scope's resource.
    /// </summary>
    public sealed class LocalizerParameters
    {
        public LocalizerParameters(ScopeMetainfo scope, LocalizationCultureInfo culture, string theme, string prefix,
            string scopeUriPattern, ResourceProvider resourceProvider, LocExceptionPolicy exceptionPolicy)
        {
            Scope = scope;
            Culture = culture;
            Theme = theme;
            Prefix = prefix;
            ScopeUriPattern = scopeUriPattern;
            ResourceProvider = resourceProvider;
            ExceptionPolicy = exceptionPolicy;
        }

        public ScopeMetainfo Scope { get; }

        public LocalizationCultureInfo Culture { get; }

        public CultureInfo CultureInfo => Culture.CultureInfo;

        public string Theme { get; }

        public string Prefix { get; }

        public string ScopeUriPattern { get; }

        public ResourceProvider ResourceProvider { get; }

        public LocExceptionPolicy ExceptionPolicy { get; }

        /// <summary>
        /// The resource that the scope pattern names, in the first folder of the culture lookup
        /// that holds one; null when none does.
        /// </summary>
        public Uri FindScopeResource() => ResourceProvider.Find(GetLookupFolders(), ScopeUriPattern.Replace(LocalizerSettings.ScopePlaceholder, Regex.Escape(Scope.Scope)));

        /// <summary>
        /// A resource named by key inside the folder that the scope pattern names.
        /// </summary>
        public Uri FindKeyResource(string key) => ResourceProvider.Find(GetLookupFolders(), ScopeUriPattern.Replace(LocalizerSettings.ScopePlaceholder, Regex.Escape(Scope.Scope)) + "/" + Regex.Escape(key));

        /// <summary>
        /// Folders in priority order: the culture, then its parents, then "neutral"; in each, the
        /// theme folder before the plain one; all under the prefix, when one is set.
        /// </summary>
        public IEnumerable<string> GetLookupFolders()
        {
            var root = string.IsNullOrEmpty(Prefix) ? string.Empty : Prefix.Trim('/', '\\') + "/";
            foreach (var culture in Culture.GetLookupCultures())
            {
                if (!string.IsNullOrEmpty(Theme))
                {
                    yield return $"{root}{culture}/{Theme}/";
                }

                yield return $"{root}{culture}/";
            }
        }
    }
}
