/*
 * Reads localized strings for search keys from a collection of resource dictionaries, taking the
 * dictionaries in collection order. SearchInScopes returns the text from the first dictionary that
 * lists the exact key, or an empty string when none does. CollectDictionaryInScopes gathers the
 * text of every key that each dictionary returns for a prefix.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public interface ISearchableDictionaryReader
    {
        string SearchInScopes(IReadOnlyCollection<string> indexDictionary, string key);
        List<string> CollectDictionaryInScopes(IReadOnlyCollection<string> indexDictionary, string keyPrefix);
    }

    public sealed class SearchableDictionaryReader : ISearchableDictionaryReader
    {
        public string SearchInScopes(IReadOnlyCollection<string> indexDictionary, string key)
        {
            foreach (var currentDict in indexDictionary)
            {
                // The key must appear exactly in the returned key list; once a dictionary matches,
                // later dictionaries holding the same key are never consulted.
                if (!LocalizedResourcesProvider.GetResourceKeys(currentDict, key).Contains(key))
                    continue;

                var localizedKey = LocalizedResourcesProvider.GetResourceString(key, currentDict, false);

                return localizedKey;
            }

            return string.Empty;
        }

        public List<string> CollectDictionaryInScopes(IReadOnlyCollection<string> indexDictionary, string keyPrefix)
        {
            var result = new List<string>();

            foreach (var currentDict in indexDictionary)
            {
                var keys = LocalizedResourcesProvider.GetResourceKeys(currentDict, keyPrefix);

                foreach (var key in keys)
                {
                    var localizedKey = LocalizedResourcesProvider.GetResourceString(key, currentDict, false);

                    // Results from all dictionaries are concatenated without removing duplicates,
                    // so a key present in two dictionaries adds two strings.
                    result.Add(localizedKey);
                }
            }

            return result;
        }
    }
}
