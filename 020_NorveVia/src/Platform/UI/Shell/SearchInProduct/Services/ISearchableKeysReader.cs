/*
 * Reads a search text and an array of content texts for a key prefix.
 */
namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
    public interface ISearchableKeysReader
    {
        string GetSearchText(string keyPrefix);
        string[] GetContentSearchTexts(string keyPrefix);
    }
}
