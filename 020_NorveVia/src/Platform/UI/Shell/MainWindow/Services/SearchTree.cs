/*
 * Contracts for the search index store: one adds indexes and returns those matching a partial key,
 * the other reports and signals initialization.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public interface ISearchTreeManager
    {
        bool IsInitialized { get; }
        event System.Action<bool> IsInitializedChanged;

        void Initialize();
    }

    public interface ISearchTree
    {
        List<SearchIndex> GetSearchIndexes(string partialKey);
        void AddSearchIndex(SearchIndex index);
    }
}
