/*
 * Wraps a UIKitPalette value as a dictionary converter item, returning that enum value, boxed, as
 * the item value.
 */
using NorveVia.UI.Framework.UiKit.Converters.DictionaryConverters;
using NorveVia.UI.Framework.UiKit.B2B.Palette;

namespace NorveVia.UI.Framework.UiKit.B2B.Converters;

public sealed class ResourcePalette : IDictionaryConverterItem
{
    public UIKitPalette Id { get; set; }

    public object GetItemValue()
    {
        return Id;
    }
}
