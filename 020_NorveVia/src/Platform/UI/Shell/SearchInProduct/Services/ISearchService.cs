/*
 * Searches for the given text and returns the results as an IEnumerable of SearchResult.
 */
using System.Collections.Generic;
using NorveVia.Platform.UI.Shell.SearchInProduct.Models;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
    public interface ISearchService
    {
        IEnumerable<SearchResult> Search(string searchText);
    }
}
