/*
 * Supplies its settable UIKitPalette Id, unchanged, as the value GetItemValue returns.
 */
using NorveVia.UI.Framework.UiKit.Palettes;

namespace NorveVia.UI.Framework.UiKit.Converters.DictionaryConverters
{
	public sealed class ResourcePalette : IDictionaryConverterItem
	{
		public UIKitPalette Id { get; set; }

		public object GetItemValue()
		{
			return Id;
		}
	}
}
