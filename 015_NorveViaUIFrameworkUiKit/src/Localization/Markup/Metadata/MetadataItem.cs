using System.Collections.Generic;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Metadata
{
    /// <summary>
    /// The key and scope that a localization markup extension put on an element's property.
    /// </summary>
    public sealed class MetadataItem
    {
        public MetadataItem(string key, string scope)
        {
            Key = key;
            Scope = scope;
        }

        public string Key { get; }

        public string Scope { get; }

        public override string ToString() => string.IsNullOrEmpty(Scope) ? Key : Scope + "." + Key;
    }
}
