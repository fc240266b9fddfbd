/*
 * Wraps an IStringLocalizerOption for markup use. The constructor rejects null, and the get-only
 * LocalizerOption property keeps the value passed to it.
 */
using System.Windows;
using System.Windows.Markup;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings
{
    public sealed class LocOption
    {
        public LocOption(IStringLocalizerOption option)
        {
            Guard.ArgumentIsNotNull(option, null, nameof(option));

            LocalizerOption = option;
        }


        public IStringLocalizerOption LocalizerOption
        {
            get;
        }
    }
}
