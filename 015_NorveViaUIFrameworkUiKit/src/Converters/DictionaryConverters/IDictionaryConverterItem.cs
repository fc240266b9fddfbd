namespace NorveVia.UI.Framework.UiKit.Converters.DictionaryConverters
{
    /// <summary>
    /// An item of a dictionary converter: gives the value it stands for.
    /// </summary>
    public interface IDictionaryConverterItem
    {
        object GetItemValue();
    }
}
