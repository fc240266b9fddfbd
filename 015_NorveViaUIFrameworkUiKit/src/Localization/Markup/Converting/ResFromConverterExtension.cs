/*
 * Passes lookups to Converter, or returns null when no converter is set.
 */
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Converting
{
    public sealed class ResFromConverterExtension : ResFromSourceExtension
    {
        public IResourceProvider Converter { get; set; }

        public override object GetResource(object key)
        {
            return Converter?.GetResource(key);
        }
    }
}
