/*
 * Contract that turns typed search text into a sequence of search results.
 */
using System.Collections.Generic;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public interface ISearchService
    {
        IEnumerable<SearchResult> Search(string searchText);
    }
}
