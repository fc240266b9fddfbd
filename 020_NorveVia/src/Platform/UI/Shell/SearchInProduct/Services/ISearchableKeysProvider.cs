/*
 * Supplies the search texts for a feature name and index type: a header text, a description text
 * and an array of content texts.
 */
using NorveVia.Platform.UI.Shell.SearchInProduct.Models;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
    public interface ISearchableKeysProvider
    {
        string GetHeaderSearchText(string featureName, SearchIndexType indexType);

        string GetDescriptionSearchText(string featureName, SearchIndexType indexType);

        string[] GetContentSearchTexts(string name, SearchIndexType indexType);
    }
}
