/*
 * Lists the ways importing a collection can fail, and the strategies for combining imported items
 * with existing ones.
 */
namespace NorveVia.Kis.UI.Services.Settings
{
    public enum CollectionImportError
    {
        CsvFileParsingError,
        ItemPresentedByInvalidCountOfRows,
        ItemHasInvalidValues,
        CantParseItemValue
    }

    public enum CollectionImportStrategy
    {
        Replace,
        MergeWithReplace,
        MergeWithSkip
    }
}
