/*
 * Builds the resource keys for a search index from its name and type, and passes them to the
 * reader. Every key starts with "Searchable_", followed by the name and then the enum name of the
 * type. The header and description keys add a fixed suffix, while the searchable list uses only
 * the shared prefix ending in an underscore.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Localization.Engine.Exceptions;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public static class SearchableDictionaryProvider
    {
        public const string SearchablePrefix = "Searchable";
        public const string HeaderPrefix = "TileHeader";
        public const string DescriptionPrefix = "TileDescription";

        public static string GetHeaderName(IReadOnlyCollection<string> indexDictionary, string name,
            SearchIndexType indexType, ISearchableDictionaryReader reader)
        {
            // For name "Backup" and type SettingsTile this gives
            // "Searchable_BackupSettingsTile_TileHeader".
            string result = $"{SearchablePrefix}_{name}{indexType}_{HeaderPrefix}";
            return reader.SearchInScopes(indexDictionary, result);
        }

        public static string GetDescriptionName(IReadOnlyCollection<string> indexDictionary, string name,
            SearchIndexType indexType, ISearchableDictionaryReader reader)
        {
            string result = $"{SearchablePrefix}_{name}{indexType}_{DescriptionPrefix}";
            return reader.SearchInScopes(indexDictionary, result);
        }

        public static List<string> CollectDictionaryInScopes(IReadOnlyCollection<string> indexDictionary,
            string name,
            SearchIndexType indexType, ISearchableDictionaryReader reader)
        {
            // The header and description keys begin with this same prefix, so whatever the reader
            // matches by it may include their strings too.
            string key = $"{SearchablePrefix}_{name}{indexType}_";
            return reader.CollectDictionaryInScopes(indexDictionary, key);
        }
    }
}
