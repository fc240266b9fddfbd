using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    /// <summary>
    /// Where each kind of localizer finds the resource of a scope: a pattern of the resource path
    /// under the culture folder, with "{scope}" for the scope name. A pattern may use regular
    /// expression alternatives, such as "dictionaries/{scope}.(xaml|baml)".
    /// </summary>
    public sealed class LocalizerSettings
    {
        public const string ScopePlaceholder = "{scope}";

        public IDictionary<Type, string> ScopeUriPatterns { get; set; } = new Dictionary<Type, string>
        {
            { typeof(Xaml.IXamlLocalizer), "dictionaries/{scope}.(xaml|baml)" },
            { typeof(Strings.IStringLocalizer), "{scope}" },
            { typeof(Images.IImageLocalizer), "images/{scope}" },
            { typeof(Files.IFileLocalizer), "{scope}" }
        };

        /// <summary>
        /// The pattern for the localizer type, found by the type itself or by the first interface
        /// of it that has one.
        /// </summary>
        public string GetScopeUriPattern(Type localizerType)
        {
            if (ScopeUriPatterns.TryGetValue(localizerType, out var pattern))
            {
                return pattern;
            }

            var known = ScopeUriPatterns.Keys.FirstOrDefault(t => t.IsAssignableFrom(localizerType));
            return known != null ? ScopeUriPatterns[known] : ScopePlaceholder;
        }
    }
}
