using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Converting
{
    internal static class ResourceValue
    {
        /// <summary>
        /// A localization markup extension gives its value; anything else is the value itself.
        /// </summary>
        public static object Provide(object resource) =>
            resource is BaseLocalizationMarkupExtension extension ? extension.ProvideValueSafe() : resource;
    }
}
