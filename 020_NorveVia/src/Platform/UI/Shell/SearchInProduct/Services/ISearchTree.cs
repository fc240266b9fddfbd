/*
 * Holds search indexes: it adds one at a time and returns, as a list, those found for a partial
 * key.
 */
using System.Collections.Generic;
using NorveVia.Platform.UI.Shell.SearchInProduct.Models;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
    public interface ISearchTree
    {
        List<SearchIndex> GetSearchIndexes(string partialKey);

        void AddSearchIndex(SearchIndex index);
    }
}
